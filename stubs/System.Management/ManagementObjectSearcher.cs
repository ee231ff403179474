// Stand-in for WMI's instance queries, not the framework's System.Management: answers
// "SELECT * FROM <Class>" from a plain text file named by the environment variable WMI_DATA.
// The file holds one instance per "[Class]" header, followed by its "Property=Value" lines; a
// property that an instance does not list reads as null.
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementObject
    {
        internal Dictionary<string, object> Properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public object this[string sPropertyName]
        {
            get
            {
                object Value;
                return Properties.TryGetValue(sPropertyName, out Value) ? Value : null;
            }
        }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private string sClassName;

        public ManagementObjectSearcher(string sScope, string sQuery)
        {
            Match Select = Regex.Match(sQuery, @"^\s*SELECT\s+\*\s+FROM\s+(\w+)\s*$", RegexOptions.IgnoreCase);
            if (!Select.Success)
                throw new ArgumentException("Only SELECT * FROM <Class> is answered: " + sQuery);
            sClassName = Select.Groups[1].Value;
        }

        /// <summary>
        /// Holds no handle: each Get reads the data file anew and closes it.
        /// </summary>
        public void Dispose()
        {
        }

        public List<ManagementObject> Get()
        {
            List<ManagementObject> List_Instance = new List<ManagementObject>();
            string sPath = Environment.GetEnvironmentVariable("WMI_DATA");
            if (string.IsNullOrEmpty(sPath) || !File.Exists(sPath))
                return List_Instance;

            ManagementObject Current = null;
            foreach (string sRawLine in File.ReadAllLines(sPath))
            {
                string sLine = sRawLine.Trim();
                if (sLine.StartsWith("[") && sLine.EndsWith("]"))
                {
                    Current = null;
                    if (string.Equals(sLine.Substring(1, sLine.Length - 2), sClassName, StringComparison.OrdinalIgnoreCase))
                    {
                        Current = new ManagementObject();
                        List_Instance.Add(Current);
                    }
                }
                else if (Current != null && sLine.IndexOf('=') > 0)
                {
                    int iEqual = sLine.IndexOf('=');
                    Current.Properties[sLine.Substring(0, iEqual).Trim()] = sLine.Substring(iEqual + 1).Trim();
                }
            }
            return List_Instance;
        }
    }
}
