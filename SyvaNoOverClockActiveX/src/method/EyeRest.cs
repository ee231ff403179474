/*
 * Client for the /EyeRest/Scene endpoint that reads and sets a scene mode. Reading SceneMode sends
 * "?get SceneMode" and parses the reply. SetSceneMode sends "?set <mode>" and parses that reply
 * too, so the cached scenemode follows what the service reports. With bSpport false no request is
 * sent, and the last cached mode, Standard at start, is returned.
 */
using System;
using System.Runtime.Serialization.Json;

namespace SyvaNo.OverClock.ActiveX.method
{
    public class EyeRest : SyvaNo.OverClock.method.WebClient
    {
        public enum UpdateType : uint
        {
            Unknown = 0,
            SceneMode,
        }

        /// <summary>
        /// Starts at 0, which is Standard; it changes only when a reply line names one of the four
        /// modes.
        /// </summary>
        private SceneModeType scenemode;

        /// <summary>
        /// Each read performs a blocking request that can take up to the 500 ms timeout.
        /// </summary>
        public SceneModeType SceneMode
        {
            get
            {
                Update(UpdateType.SceneMode);
                return scenemode;
            }

            private set { }
        }

        private bool spport;

        /// <summary>
        /// Set by ActiveXObject from its support check; unlike XCPU and XDisk, switching it off
        /// leaves the cached mode as it was.
        /// </summary>
        public bool bSpport
        {
            get
            {
                return spport;
            }

            set
            {
                spport = value;
            }
        }

        /// <summary>
        /// ActiveXObject always passes its registry port, so this default applies only when the
        /// class is built directly.
        /// </summary>
        public EyeRest(int _iPortNumber = 5673)
        {
            iPortNumber = _iPortNumber;
            sAbsolutePath = "/EyeRest/Scene";
        }

        /// <summary>
        /// UpdateType.Unknown sends nothing.
        /// </summary>
        public void Update(UpdateType _Type)
        {
            if(spport == false)
            {
                return;
            }

            if (_Type == UpdateType.SceneMode)
            {
                Connection_WebServer("?get SceneMode");
                CheckResponse();
            }
        }

        /// <summary>
        /// Any value outside the four named modes is sent as Standard. Returns true when
        /// support is on and the service answered.
        /// </summary>
        public bool SetSceneMode(SceneModeType _SceneMode)
        {
            if(spport == false)
            {
                return false;
            }

            if (_SceneMode == SceneModeType.Standard)
            {
                Connection_WebServer("?set Standard");
            }
            else if (_SceneMode == SceneModeType.Cinema)
            {
                Connection_WebServer("?set Cinema");
            }
            else if (_SceneMode == SceneModeType.EyeCare)
            {
                Connection_WebServer("?set EyeCare");
            }
            else if (_SceneMode == SceneModeType.Gaming)
            {
                Connection_WebServer("?set Gaming");
            }
            else
            {
                Connection_WebServer("?set Standard");
            }

            CheckResponse();
            return bAnswered;
        }

        private void CheckResponse()
        {
            // The reply is read as newline-separated lines; an empty reply from a failed request
            // gives one empty line and no change.
            string[] tokens = sResponseData.Split(new[] { '\n' });

            foreach (var token in tokens)
            {
                // Everything from the first '=' on is kept, then spaces and '=' are removed:
                // "SceneMode=Eye Care" becomes "EyeCare" and matches case-insensitively, while an
                // unknown name leaves scenemode unchanged.
                if (token.IndexOf("SceneMode=", StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    string sValue = token.Substring(token.IndexOf("=", StringComparison.InvariantCultureIgnoreCase)).Replace(" ", string.Empty).Replace("=", "");
                    if (string.Compare(sValue, "Standard", StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        scenemode = SceneModeType.Standard;
                    }
                    else if (string.Compare(sValue, "Cinema", StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        scenemode = SceneModeType.Cinema;
                    }
                    else if (string.Compare(sValue, "EyeCare", StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        scenemode = SceneModeType.EyeCare;
                    }
                    else if (string.Compare(sValue, "Gaming", StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        scenemode = SceneModeType.Gaming;
                    }
                }
            }
        }

        /// <summary>
        /// Requests and replies use the mode names, never these numbers.
        /// </summary>
        public enum SceneModeType
        {
            Standard = 0,
            Cinema = 1,
            EyeCare = 2,
            Gaming = 3,
        }
    }
}
