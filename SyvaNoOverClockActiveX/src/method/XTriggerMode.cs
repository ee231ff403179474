/*
 * Mirrors an optimize flag and a usage mode held by a local service at /activex/xboost. The
 * Optimize and TriMode getters each call Update with their key, which sends one ?get query and
 * lets CheckResponse rewrite the cached field from the key=value lines of the reply; setters send
 * ?set and parse the echo the same way. Update and UpdateType are public, so callers may also
 * refresh explicitly. While bSpport is false no request is sent and setters return false.
 */
using System;
using SyvaNo.OverClock.method;

namespace SyvaNo.OverClock.ActiveX.method
{
    public class XTriggerMode : WebClient
    {
        private bool optimize = false;
        public bool Optimize { get { Update(UpdateType.Optimize); return optimize; } private set { } }

        /// <summary>
        /// The numbers are not sent; the wire text is the lowercase member name, such as
        /// home_theater, mapped in SetTriggerMode and CheckResponse.
        /// </summary>
        public enum TriggerModeType : int
        {
            Balance = 0,
            Office = 1,
            Home_Theater = 2,
            Video_Editing = 3,
            File_Transfer = 4,
            Gaming = 5
        }
        private TriggerModeType tri_mode = TriggerModeType.Balance;
        public TriggerModeType TriMode { get { Update(UpdateType.Mode); return tri_mode; } private set { } }

        private bool spport = false;
        /// <summary>
        /// Turning support off clears only optimize; tri_mode keeps its last value and TriMode
        /// returns it without a request.
        /// </summary>
        public bool bSpport { get { return spport; } set { if (value == false) { optimize = false; } spport = value; } }

        public enum UpdateType : uint
        {
            Unknown = 0,
            Optimize = 1,
            Mode = 2
        }

        public XTriggerMode(int _iPortNumber = 5673)
        {
            iPortNumber = _iPortNumber;
            sAbsolutePath = "/activex/xboost";
            optimize = false;
        }

        /// <summary>
        /// An UpdateType of Unknown matches no branch and sends nothing.
        /// </summary>
        public void Update(UpdateType _Type)
        {
            if (spport)
            {
                if (_Type == UpdateType.Optimize)
                {
                    Connection_WebServer("?get optimize");
                    CheckResponse();
                }
                else if (_Type == UpdateType.Mode)
                {
                    Connection_WebServer("?get mode");
                    CheckResponse();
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

        public bool SetTriggerMode(TriggerModeType _TriMode)
        {
            if (spport)
            {
                // A value outside the six named members sends no request.
                if (_TriMode == TriggerModeType.Balance) { Connection_WebServer("?set mode balance"); }
                else if (_TriMode == TriggerModeType.Office) { Connection_WebServer("?set mode office"); }
                else if (_TriMode == TriggerModeType.Home_Theater) { Connection_WebServer("?set mode home_theater"); }
                else if (_TriMode == TriggerModeType.Video_Editing) { Connection_WebServer("?set mode video_editing"); }
                else if (_TriMode == TriggerModeType.File_Transfer) { Connection_WebServer("?set mode file_transfer"); }
                else if (_TriMode == TriggerModeType.Gaming) { Connection_WebServer("?set mode gaming"); }

                // The reply is parsed so the caches follow the echo; the return value reports only
                // whether the service answered.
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
                // optimize= is tested first, so a line holding it never reaches the mode branch.
                // Both keys match anywhere in the line, ignoring case.
                if (response.IndexOf("optimize=", StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    string sTemp = response.Substring(response.IndexOf("=", StringComparison.InvariantCultureIgnoreCase)).Replace(" ", string.Empty).Replace("=", "");
                    if (sTemp == "1") { optimize = true; } else { optimize = false; }
                }
                else if (response.IndexOf("mode=", StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    // The value is the text after the first =, with spaces removed: "mode= Gaming"
                    // becomes Gaming, which matches gaming since the comparison ignores case. Text
                    // matching no mode leaves tri_mode unchanged.
                    string sTemp = response.Substring(response.IndexOf("=", StringComparison.InvariantCultureIgnoreCase)).Replace(" ", string.Empty).Replace("=", "");
                    if (string.Compare(sTemp, "balance", StringComparison.InvariantCultureIgnoreCase) == 0) { tri_mode = TriggerModeType.Balance; }
                    else if (string.Compare(sTemp, "office", StringComparison.InvariantCultureIgnoreCase) == 0) { tri_mode = TriggerModeType.Office; }
                    else if (string.Compare(sTemp, "home_theater", StringComparison.InvariantCultureIgnoreCase) == 0) { tri_mode = TriggerModeType.Home_Theater; }
                    else if (string.Compare(sTemp, "video_editing", StringComparison.InvariantCultureIgnoreCase) == 0) { tri_mode = TriggerModeType.Video_Editing; }
                    else if (string.Compare(sTemp, "file_transfer", StringComparison.InvariantCultureIgnoreCase) == 0) { tri_mode = TriggerModeType.File_Transfer; }
                    else if (string.Compare(sTemp, "gaming", StringComparison.InvariantCultureIgnoreCase) == 0) { tri_mode = TriggerModeType.Gaming; }
                }
            }
        }
    }
}
