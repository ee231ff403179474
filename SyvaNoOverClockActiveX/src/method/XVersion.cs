/*
 * Checks whether a local service at /activex/version is present and reports a version compatible
 * with this client's 1.0.0.0. Each read of bSupport runs Update, which polls the service until a
 * version string parses or the retries run out, and CheckResponse maps the reply to a SupportType.
 */
using System;
using System.Threading;
using SyvaNo.OverClock.method;

namespace SyvaNo.OverClock.ActiveX.method
{
    public class XVersion : WebClient
    {
        public enum SupportType : uint
        {
            Supported = 0,
            Not_Supported = 1,
            Not_Compatible = 2,
            Not_Find = 3
        }

        public SupportType bSupport { get { Update(); return spport; } private set { } }

        private static Version vActiveX = new System.Version("1.0.0.0");
        private SupportType spport = SupportType.Not_Find;

        public XVersion(int _iPortNumber = 5673)
        {
            iPortNumber = _iPortNumber;

            sAbsolutePath = "/activex/version";
        }

        private void Update()
        {
            Connection_WebServer("");
            CheckResponse();

            // Retries only while the result is Not_Find, at most 60 times with a 500 ms pause
            // after each, so a missing service blocks the caller for about 30 seconds plus request
            // time.
            for (int i = 0; spport == SupportType.Not_Find && i < 60; i++)
            {
                Connection_WebServer("");
                CheckResponse();
                Thread.Sleep(500);
            }
        }

        private void CheckResponse()
        {
            Version v = new System.Version();
            if (sResponseData != String.Empty)
            {
                if (Version.TryParse(sResponseData, out v))
                {
                    // A different major version is Not_Compatible; otherwise a lower version is
                    // Not_Supported, so a reply of 1.0 (missing parts count as lower) gives
                    // Not_Supported and 1.2 gives Supported.
                    if(vActiveX.Major != v.Major)
                    {
                        spport = SupportType.Not_Compatible;
                    }
                    else if(vActiveX > v)
                    {
                        spport = SupportType.Not_Supported;
                    }
                    else
                    {
                        spport = SupportType.Supported;
                    }
                }
                else
                {
                    spport = SupportType.Not_Find;
                }
            }
            else
            {
                spport = SupportType.Not_Find;
            }
        }
    }
}
