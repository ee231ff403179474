/*
 * Holds five independent settable string properties, each null in a default instance; nothing here
 * fills them, so callers must assign every value they need.
 */
using System;
using System.Management;

namespace NORMEDEX
{
    public struct WMI_MB
    {
        public String Manufacturer
        {
            get;
            set;
        }

        public String Product
        {
            get;
            set;
        }

        public String Version
        {
            get;
            set;
        }

        public String Chipest_Type
        {
            get;
            set;
        }

        public String Market
        {
            get;
            set;
        }
    }
}
