/*
 * Asks an update server whether a version of the application other than the local one is
 * available. The constructor builds the request address once from the operating system caption,
 * the process bitness and the local version. NewVersionExists then loads the remote XML and
 * compares its version with the local one.
 */
using System.Linq;
using System.Management;
using System.Reflection;
using System.Xml;

namespace RenbeTix {
    internal class UpdateChecker {
        private readonly string _xmlPath;
        private int _remoteMajor;
        private int _remoteMinor;
        private int _remoteRevision;
        private int _remoteBuild;

        public UpdateChecker() {
            // Takes the first Win32_OperatingSystem result from WMI; its Caption is trimmed and
            // sent in the query string.
            var caption = (from ManagementObject info in new ManagementObjectSearcher("select * from Win32_OperatingSystem").Get()
                           select info).First();
            var arch = System.Environment.Is64BitProcess ? "x64" : "x86";
            // RENBETIX_UPDATE_URL points the check at another server, such as a local stand-in.
            _xmlPath = (System.Environment.GetEnvironmentVariable("RENBETIX_UPDATE_URL") ?? "https://updates.example/version.php") + "?os=" + ((string) caption["Caption"]).Trim() + "&& architecture=" + arch + "&&version=" + GetLocalVersion();
        }

        public bool NewVersionExists() {
            try {
                // The && skips the comparison when the remote file yields no usable version, and
                // any exception from loading or parsing makes the answer false.
                return GetRemoteVersion() && CompareVersions();
            }
            catch {
                return false;
            }
        }

        private static string GetLocalVersion() {
            var version = Assembly.GetExecutingAssembly().GetName().Version;
            return $"{version.Major}.{version.Minor}.{version.Build}.{version.Revision}";
        }

        public bool GetRemoteVersion() {
            var remoteXml = new XmlDocument();
            remoteXml.Load(_xmlPath);

            // A missing element leaves the field at its previous value, which is zero on first
            // use; non-numeric text makes int.Parse throw, which NewVersionExists turns into
            // false.
            var remoteValue = remoteXml.SelectSingleNode("//currentVersion/major")?.InnerText;
            if (remoteValue != null) {
                _remoteMajor = int.Parse(remoteValue);
            }

            remoteValue = remoteXml.SelectSingleNode("//currentVersion/minor")?.InnerText;
            if (remoteValue != null) {
                _remoteMinor = int.Parse(remoteValue);
            }

            remoteValue = remoteXml.SelectSingleNode("//currentVersion/revision")?.InnerText;
            if (remoteValue != null) {
                _remoteRevision = int.Parse(remoteValue);
            }

            remoteValue = remoteXml.SelectSingleNode("//currentVersion/build")?.InnerText;
            if (remoteValue != null) {
                _remoteBuild = int.Parse(remoteValue);
            }

            // A remote version counts unless major and minor are both zero, so 2.0 counts.
            return _remoteMajor != 0 || _remoteMinor != 0;
        }

        private bool CompareVersions() {
            var localVersion = GetLocalVersion();
            var remoteVersion = $"{_remoteMajor}.{_remoteMinor}.{_remoteBuild}.{_remoteRevision}";
            return !localVersion.Equals(remoteVersion);
        }
    }
}
