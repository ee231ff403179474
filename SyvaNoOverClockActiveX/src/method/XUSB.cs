/*
 * Talks to a local service at /activex/usb: an optimize flag cached through ?get and ?set optimize
 * with key=value replies, and a list of storage entries loaded as JSON. The Optimize getter
 * refreshes the flag on every read; Storages is filled only when a caller runs Update with
 * StorageOnlyUSB. Nothing is sent while bSpport is false.
 */
using System.Collections.Generic;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Runtime.Serialization.Json;
using SyvaNo.OverClock.method;

namespace SyvaNo.OverClock.ActiveX.method
{
    public class XUSB : WebClient
    {
        private bool optimize = false;
        public bool Optimize { get { Update(UpdateType.Optimize); return optimize; } private set { } }

        /// <summary>
        /// Replaced as a whole by each StorageOnlyUSB update; a list obtained before that update is
        /// emptied by the Clear and not refilled.
        /// </summary>
        public List<Storage_info> Storages = new List<Storage_info>();

        private bool spport = false;
        /// <summary>
        /// Turning support off clears both optimize and the storage list.
        /// </summary>
        public bool bSpport { get { return spport; } set { if (value == false) { optimize = false; Storages.Clear(); } spport = value; } }

        public enum UpdateType : uint
        {
            Unknown = 0,
            Option = 1,
            Optimize = 2,
            StorageOnlyUSB = 3
        }

        public XUSB(int _iPortNumber = 5673)
        {
            iPortNumber = _iPortNumber;
            sAbsolutePath = "/activex/usb";
            optimize = false;
        }

        public void Update(UpdateType _Type)
        {
            if (spport)
            {
                if (_Type == UpdateType.Option)
                {
                    Connection_WebServer("?get optimize");
                    CheckResponse();
                }
                else if (_Type == UpdateType.Optimize)
                {
                    Connection_WebServer("?get optimize");
                    CheckResponse();
                }
                else if (_Type == UpdateType.StorageOnlyUSB)
                {
                    // Clearing first means that if the JSON cannot be deserialized, the exception
                    // is swallowed and Storages is left empty rather than holding the previous
                    // entries.
                    Storages.Clear();

                    Connection_WebServer("?get storage_info");

                    try
                    {
                        Storages = JsonDeserialize<List<Storage_info>>(sResponseData);
                    }
                    catch (SerializationException)
                    { }
                }
            }
        }

        public bool SetOptimize(bool _Optimize)
        {
            if (spport)
            {
                if (_Optimize) { Connection_WebServer("?set optimize 1"); }
                else { Connection_WebServer("?set optimize 0"); }

                CheckResponse();

                return bAnswered;
            }
            else { return false; }
        }

        private void CheckResponse()
        {
            string[] responses;

            responses = sResponseData.Split('\n');

            foreach (string response in responses)
            {
                if (response.IndexOf("optimize=", StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    string sTemp = response.Substring(response.IndexOf("=", StringComparison.InvariantCultureIgnoreCase)).Replace(" ", string.Empty).Replace("=", "");
                    if (sTemp == "1") { optimize = true; } else { optimize = false; }
                }
            }
        }
    }
}
