/*
 * Mirrors a set of on/off CPU options and a power level held by a local service, reached on a port
 * (5673 by default) under the path /activex/static_option. Every public getter first calls Update,
 * which passes one ?get query for that key to Connection_WebServer and lets CheckResponse rewrite
 * the matching cached field from the key=value lines in sResponseData; the getter then returns the
 * cache. Each Set method sends a ?set query and parses the echoed reply the same way. Nothing is
 * sent while bSpport is false, so getters then return cached defaults and setters return false.
 */
using System;
using SyvaNo.OverClock.method;

namespace SyvaNo.OverClock.ActiveX.method
{
    public class XStaticBoost : WebClient
    {
        private bool boost = false;
        /// <summary>
        /// Each read costs one request while bSpport is true; if the reply holds no boost= line,
        /// the previous cached value is returned unchanged.
        /// </summary>
        public bool Boost { get { Update(UpdateType.Boost); return boost; } private set { } }

        private bool cpu_bclk = false;
        public bool CpuBclk { get { Update(UpdateType.CpuBclk); return cpu_bclk; } private set { } }

        private bool cpu_ratio = false;
        public bool CpuRatio { get { Update(UpdateType.CpuRatio); return cpu_ratio; } private set { } }

        private bool cpu_idle = false;
        public bool CpuIdle { get { Update(UpdateType.CpuIdle); return cpu_idle; } private set { } }

        private bool cpu_perf_boost = false;
        public bool CpuPerfBoost { get { Update(UpdateType.CpuPerfBoost); return cpu_perf_boost; } private set { } }

        /// <summary>
        /// The numeric values are never sent: the wire text is 0, max, min or typical, mapped in
        /// SetSysPwr and parsed back in CheckResponse.
        /// </summary>
        public enum SysPwrType : uint
        {
            Disable = 0,
            Max = 1,
            Min = 2,
            Typical = 3
        }
        private SysPwrType sys_pwr = SysPwrType.Disable;
        public SysPwrType SysPwr { get { Update(UpdateType.SysPwr); return sys_pwr; } private set { } }

        private bool spport = false;
        /// <summary>
        /// Setting false resets every cached option to its default before the flag changes, so
        /// later getters, which then skip Update, report all options off and SysPwr as Disable
        /// rather than stale values. Setting true sends nothing; the next getter read fetches fresh
        /// values.
        /// </summary>
        public bool bSpport { get { return spport; } set { if (value == false) { boost = false; cpu_bclk = false; cpu_ratio = false; cpu_idle = false; cpu_perf_boost = false; sys_pwr = SysPwrType.Disable; }; spport = value; } }

        /// <summary>
        /// Selects the key queried by Update; Option queries with no key so one reply can refresh
        /// any number of fields, and Unknown matches no branch and sends nothing.
        /// </summary>
        private enum UpdateType : uint
        {
            Unknown = 0,
            Option = 1,
            Boost = 2,
            CpuBclk = 3,
            CpuRatio = 4,
            CpuIdle = 5,
            CpuPerfBoost = 6,
            SysPwr = 7
        }

        /// <summary>
        /// bSpport starts false, so the object sends no request until a caller sets it to true.
        /// </summary>
        public XStaticBoost(int _iPortNumber = 5673)
        {
            iPortNumber = _iPortNumber;

            sAbsolutePath = "/activex/static_option";

            boost = false;
            cpu_bclk = false;
            cpu_ratio = false;
            cpu_idle = false;
            cpu_perf_boost = false;
            sys_pwr = SysPwrType.Disable;
        }

        /// <summary>
        /// Each branch sends exactly one query and then parses whatever reply is in sResponseData;
        /// a reply line for a different key updates that other field instead.
        /// </summary>
        private void Update(UpdateType _Type)
        {
            if (spport)
            {
                if (_Type == UpdateType.Option)
                {
                    Connection_WebServer("?get");
                    CheckResponse();
                }
                else if (_Type == UpdateType.Boost)
                {
                    Connection_WebServer("?get boost");
                    CheckResponse();
                }
                else if (_Type == UpdateType.CpuBclk)
                {
                    Connection_WebServer("?get cpu_bclk");
                    CheckResponse();
                }
                else if (_Type == UpdateType.CpuRatio)
                {
                    Connection_WebServer("?get cpu_ratio");
                    CheckResponse();
                }
                else if (_Type == UpdateType.CpuIdle)
                {
                    Connection_WebServer("?get cpu_idle");
                    CheckResponse();
                }
                else if (_Type == UpdateType.CpuPerfBoost)
                {
                    Connection_WebServer("?get cpu_perf_boost");
                    CheckResponse();
                }
                else if (_Type == UpdateType.SysPwr)
                {
                    Connection_WebServer("?get sys_pwr");
                    CheckResponse();
                }
            }
        }

        /// <summary>
        /// Returns true when the service answered the request, not whether it applied it. The
        /// cached value follows the echoed response, if any.
        /// </summary>
        public bool SetBoost(bool _Boost)
        {
            // Returns false without any request when bSpport is false.
            if (spport)
            {
                if (_Boost) { Connection_WebServer("?set boost 1"); }
                else { Connection_WebServer("?set boost 0"); }

                CheckResponse();

                return bAnswered;
            }
            else { return false; }
        }

        public bool SetCpuBclk(bool _CpuBclk)
        {
            if (spport)
            {
                if (_CpuBclk) { Connection_WebServer("?set cpu_bclk 1"); }
                else { Connection_WebServer("?set cpu_bclk 0"); }

                CheckResponse();

                return bAnswered;
            }
            else { return false; }
        }

        public bool SetCpuRatio(bool _CpuRatio)
        {
            if (spport)
            {
                if (_CpuRatio) { Connection_WebServer("?set cpu_ratio 1"); }
                else { Connection_WebServer("?set cpu_ratio 0"); }

                CheckResponse();

                return bAnswered;
            }
            else { return false; }
        }

        public bool SetCpuIdle(bool _CpuIdle)
        {
            if (spport)
            {
                if (_CpuIdle) { Connection_WebServer("?set cpu_idle 1"); }
                else { Connection_WebServer("?set cpu_idle 0"); }

                CheckResponse();

                return bAnswered;
            }
            else { return false; }
        }

        public bool SetCpuPerfBoost(bool _CpuPerfBoost)
        {
            if (spport)
            {
                if (_CpuPerfBoost) { Connection_WebServer("?set cpu_perf_boost 1"); }
                else { Connection_WebServer("?set cpu_perf_boost 0"); }

                CheckResponse();

                return bAnswered;
            }
            else { return false; }
        }

        public bool SetSysPwr(SysPwrType _SysPwr)
        {
            if (spport)
            {
                // A value outside the four named members matches no branch and sends no request;
                // the CheckResponse call and return below still run.
                if (_SysPwr == SysPwrType.Disable) { Connection_WebServer("?set sys_pwr 0"); }
                else if (_SysPwr == SysPwrType.Max) { Connection_WebServer("?set sys_pwr max"); }
                else if (_SysPwr == SysPwrType.Min) { Connection_WebServer("?set sys_pwr min"); }
                else if (_SysPwr == SysPwrType.Typical) { Connection_WebServer("?set sys_pwr typical"); }

                CheckResponse();

                return bAnswered;
            }
            else { return false; }
        }

        private void CheckResponse()
        {
            string[] responses;

            String sTemp;

            // Each line of the reply is examined on its own, so one reply may update several
            // fields; a key seen twice keeps the value from its last line.
            responses = sResponseData.Split('\n');

            foreach (string response in responses)
            {
                // boost= is also a substring of cpu_perf_boost=, so that line is excluded here and
                // reaches its own branch further down; without the exclusion it would overwrite
                // boost. Keys match anywhere in the line, ignoring case.
                if (response.IndexOf("boost=", StringComparison.InvariantCultureIgnoreCase) >= 0 && response.IndexOf("cpu_perf_boost=", StringComparison.InvariantCultureIgnoreCase) < 0)
                {
                    // Takes the text from the first = in the line and strips all spaces and =
                    // signs: "cpu_bclk= 1" yields 1. A space before the = breaks the key match
                    // above, so such a line is ignored.
                    sTemp = response.Substring(response.IndexOf("=", StringComparison.InvariantCultureIgnoreCase)).Replace(" ", string.Empty).Replace("=", "");
                    // Only the exact text 1 turns the option on; 0, an empty value or any other
                    // text turns it off.
                    if (sTemp == "1") { boost = true; } else { boost = false; }
                }
                else if (response.IndexOf("cpu_bclk=", StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    sTemp = response.Substring(response.IndexOf("=", StringComparison.InvariantCultureIgnoreCase)).Replace(" ", string.Empty).Replace("=", "");
                    if (sTemp == "1") { cpu_bclk = true; } else { cpu_bclk = false; }
                }
                else if (response.IndexOf("cpu_ratio=", StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    sTemp = response.Substring(response.IndexOf("=", StringComparison.InvariantCultureIgnoreCase)).Replace(" ", string.Empty).Replace("=", "");
                    if (sTemp == "1") { cpu_ratio = true; } else { cpu_ratio = false; }
                }
                else if (response.IndexOf("cpu_idle=", StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    sTemp = response.Substring(response.IndexOf("=", StringComparison.InvariantCultureIgnoreCase)).Replace(" ", string.Empty).Replace("=", "");
                    if (sTemp == "1") { cpu_idle = true; } else { cpu_idle = false; }
                }
                else if (response.IndexOf("cpu_perf_boost=", StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    sTemp = response.Substring(response.IndexOf("=", StringComparison.InvariantCultureIgnoreCase)).Replace(" ", string.Empty).Replace("=", "");
                    if (sTemp == "1") { cpu_perf_boost = true; } else { cpu_perf_boost = false; }
                }
                else if (response.IndexOf("sys_pwr=", StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    sTemp = response.Substring(response.IndexOf("=", StringComparison.InvariantCultureIgnoreCase)).Replace(" ", string.Empty).Replace("=", "");
                    // Unlike the boolean keys, unrecognised text here leaves sys_pwr at its
                    // previous value; the comparison ignores case, so MAX maps to Max.
                    if (string.Compare(sTemp, "0", StringComparison.InvariantCultureIgnoreCase) == 0) { sys_pwr = SysPwrType.Disable; }
                    else if (string.Compare(sTemp, "max", StringComparison.InvariantCultureIgnoreCase) == 0) { sys_pwr = SysPwrType.Max; }
                    else if (string.Compare(sTemp, "min", StringComparison.InvariantCultureIgnoreCase) == 0) { sys_pwr = SysPwrType.Min; }
                    else if (string.Compare(sTemp, "typical", StringComparison.InvariantCultureIgnoreCase) == 0) { sys_pwr = SysPwrType.Typical; }
                }
            }
        }
    }
}
