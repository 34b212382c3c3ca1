using System;
using System.Globalization;
using System.Windows.Forms;

namespace RenbeTix {
    public static class Utilities {
        public static long StringToLong(string s) {
            try {
                return long.Parse(s);
            }
            catch {
                return 0;
            }
        }

        public static decimal StringToDecimal(string s) {
            try {
                // MediaInfo writes numbers with a point on every system.
                return decimal.Parse(s, CultureInfo.InvariantCulture);
            }
            catch {
                return 0;
            }
        }

        public static string FormatSize(long bytes) {
            string[] sizeSuffixes = { "Bytes", "KB", "MB", "GB", "TB", "PB" };
            int counter = 0;
            decimal number = bytes;
            while (Math.Round(number / 1024) >= 1) {
                number = number / 1024;
                counter++;
            }
            return string.Format("{0:n1} {1}", number, sizeSuffixes[counter]);
        }

        public static bool IsDebugMode {
            get {
#if DEBUG
                return true;
#else
                return false;
#endif
            }
        }

        public static void DisableChildren(Control container) {
            foreach (Control c in container.Controls) {
                if (c.HasChildren) {
                    DisableChildren(c);
                }

                if (c.GetType() != typeof(Label) && c.GetType() != typeof(GroupBox)) {
                    c.Enabled = false;
                }
            }
        }

        public static void EnableChildren(Control container) {
            foreach (Control c in container.Controls) {
                if (c.HasChildren) {
                    EnableChildren(c);
                }

                c.Enabled = true;
            }
        }
    }
}
