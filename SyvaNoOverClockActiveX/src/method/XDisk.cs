/*
 * Client for /activex/disk. Three flags (optimize, OptaneDisk, OptaneVolume) come from key=value
 * replies parsed by CheckResponse, and the Storages list comes from a JSON array of Storage_info.
 * Flag getters each send one "?get" query; the list is refreshed only through Update with
 * StorageAll or StorageWithoutUSB. Setters exist for optimize and OptaneDisk, and both parse their
 * reply. Turning bSpport off clears optimize and the list but leaves the other two flags.
 */
using System;
using System.Collections.Generic;
using SyvaNo.OverClock.ActiveX;
using System.Runtime.Serialization.Json;

namespace SyvaNo.OverClock.ActiveX.method
{
    public class XDisk : SyvaNo.OverClock.method.WebClient
    {
        public enum UpdateType : uint
        {
            Unknown = 0,
            Option,
            Optimize,
            OptaneDisk,
            OptaneVolume,
            StorageAll,
            StorageWithoutUSB,
        }

        /// <summary>
        /// Cached flags start false and keep their last value when a reply lacks their key.
        /// </summary>
        private bool optimize;

        public bool Optimize
        {
            get
            {
                Update(UpdateType.Optimize);
                return optimize;
            }

            private set { }
        }

        private bool optanedisk;

        /// <summary>
        /// One blocking request per read.
        /// </summary>
        public bool OptaneDisk
        {
            get
            {
                Update(UpdateType.OptaneDisk);
                return optanedisk;
            }

            private set { }
        }

        private bool optanevolume;

        public bool OptaneVolume
        {
            get
            {
                Update(UpdateType.OptaneVolume);
                return optanevolume;
            }

            private set { }
        }

        private bool spport;

        public bool bSpport
        {
            get
            {
                return spport;
            }

            set
            {
                // Clear empties the existing list object, so a caller holding that list sees it
                // empty.
                if(value == false)
                {
                    optimize = false;
                    Storages.Clear();
                }

                spport = value;
            }
        }

        /// <summary>
        /// Reassigned to a new list on each successful parse; a reference kept from before then
        /// holds the old list, already emptied by the Clear that precedes each request.
        /// </summary>
        public List<SyvaNo.OverClock.ActiveX.Storage_info> Storages = new List<SyvaNo.OverClock.ActiveX.Storage_info>();

        public XDisk(int _iPortNumber = 5673)
        {
            iPortNumber = _iPortNumber;
            sAbsolutePath = "/activex/disk";
            optimize = false;
        }

        public void Update(UpdateType _Type)
        {
            if(spport == false)
            {
                return;
            }

            // Option and Optimize send the same query.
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
            else if (_Type == UpdateType.OptaneDisk)
            {
                Connection_WebServer("?get OptaneDisk");
                CheckResponse();
            }
            else if (_Type == UpdateType.OptaneVolume)
            {
                Connection_WebServer("?get OptaneVolume");
                CheckResponse();
            }
            else if (_Type == UpdateType.StorageAll)
            {
                // Clearing before the request means a failed or unparsable reply leaves an empty
                // list instead of stale entries. StorageAll asks for storage_info_all,
                // StorageWithoutUSB for storage_info.
                Storages.Clear();
                Connection_WebServer("?get storage_info_all");
                try
                {
                    // A reply [{"disk_index":0,"name":"C","type":0,"read":0,"write":0}] yields a
                    // list with one Storage_info; malformed JSON that raises
                    // SerializationException is caught.
                    Storages = JsonDeserialize<List<Storage_info>>(sResponseData);
                }
                catch (System.Runtime.Serialization.SerializationException ex)
                {
                }
            }
            else if (_Type == UpdateType.StorageWithoutUSB)
            {
                Storages.Clear();
                Connection_WebServer("?get storage_info");
                try
                {
                    Storages = JsonDeserialize<List<Storage_info>>(sResponseData);
                }
                catch (System.Runtime.Serialization.SerializationException ex)
                {
                }
            }
        }

        public bool SetOptimize(bool _Optimize)
        {
            // When support is off, the method returns false without sending; otherwise it returns
            // whether the service answered, and the reply refreshes optimize.
            if(spport == false)
            {
                return false;
            }

            if (_Optimize == true)
            {
                Connection_WebServer("?set optimize 1");
            }
            else
            {
                Connection_WebServer("?set optimize 0");
            }
            CheckResponse();
            return bAnswered;
        }

        /// <summary>
        /// Sets the OptaneDisk flag. Returns true when the service answered.
        /// </summary>
        public bool SetOptaneDisk(bool _OptaneDisk)
        {
            if(spport == false)
            {
                return false;
            }

            if (_OptaneDisk == true)
            {
                Connection_WebServer("?set OptaneDisk 1");
            }
            else
            {
                Connection_WebServer("?set OptaneDisk 0");
            }
            // The reply is parsed, so optanedisk reflects what the service reports rather than the
            // argument.
            CheckResponse();
            return bAnswered;
        }

        private void CheckResponse()
        {
            string[] tokens = sResponseData.Split(new[] { '\n' });

            // Plain ifs, not else-if: every line is tested against all three keys,
            // case-insensitively. "OptaneDisk= 1" sets optanedisk true, and any value other than
            // "1" sets it false.
            foreach (var token in tokens)
            {
                if (token.IndexOf("optimize=", StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    string sValue = token.Substring(token.IndexOf("=", StringComparison.InvariantCultureIgnoreCase)).Replace(" ", string.Empty).Replace("=", "");
                    if (sValue == "1")
                    {
                        optimize = true;
                    }
                    else
                    {
                        optimize = false;
                    }
                }

                if (token.IndexOf("OptaneDisk=", StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    string sValue = token.Substring(token.IndexOf("=", StringComparison.InvariantCultureIgnoreCase)).Replace(" ", string.Empty).Replace("=", "");
                    if (sValue == "1")
                    {
                        optanedisk = true;
                    }
                    else
                    {
                        optanedisk = false;
                    }
                }

                if (token.IndexOf("OptaneVolume=", StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    string sValue = token.Substring(token.IndexOf("=", StringComparison.InvariantCultureIgnoreCase)).Replace(" ", string.Empty).Replace("=", "");
                    if (sValue == "1")
                    {
                        optanevolume = true;
                    }
                    else
                    {
                        optanevolume = false;
                    }
                }
            }
        }
    }
}
