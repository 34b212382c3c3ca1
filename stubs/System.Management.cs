// Stand-in for System.Management on non-Windows builds: Mono's System.Management throws
// NotImplementedException for every WMI query. Only the query that src/UpdateChecker.cs makes
// is answered, with the running system's name read from the system.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        private readonly string _query;

        public ManagementObjectSearcher(string query)
        {
            _query = query;
        }

        /// <summary>
        /// "select * from Win32_OperatingSystem" gives one object with a "Caption"; any other
        /// query gives none.
        /// </summary>
        public IEnumerable Get()
        {
            var results = new List<ManagementObject>();
            if (_query.Trim().Equals("select * from Win32_OperatingSystem", StringComparison.OrdinalIgnoreCase))
            {
                results.Add(new ManagementObject(new Dictionary<string, object> { { "Caption", GetOperatingSystemName() } }));
            }
            return results;
        }

        /// <summary>
        /// The PRETTY_NAME of /etc/os-release, or the runtime's description of the system.
        /// </summary>
        private static string GetOperatingSystemName()
        {
            const string osRelease = "/etc/os-release";
            var prettyName = File.Exists(osRelease)
                ? File.ReadAllLines(osRelease).FirstOrDefault(l => l.StartsWith("PRETTY_NAME="))
                : null;
            return prettyName != null
                ? prettyName.Substring("PRETTY_NAME=".Length).Trim('"')
                : Environment.OSVersion.VersionString;
        }
    }

    public class ManagementObject
    {
        private readonly Dictionary<string, object> _properties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            _properties = properties;
        }

        public object this[string propertyName] => _properties[propertyName];
    }
}
