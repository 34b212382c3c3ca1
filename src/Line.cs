/*
 * Parses one line of encoder progress output into a completion percentage and a frame rate. The
 * constructor runs the parse at once, and ParseSuccess tells callers whether Percent and Fps hold
 * parsed values or were left at zero.
 */
using System.Globalization;
using System.Text.RegularExpressions;

namespace RenbeTix {
    internal class Line {
        public string FullLine;
        public decimal Percent;
        public decimal Fps;
        public bool ParseSuccess = true;

        public Line(string line) {
            FullLine = line;
            ParseLine();
        }

        private void ParseLine() {
            // Frame count, bitrate and remaining time must be present for a match but are not
            // kept; for example "[12.5%] 300 frames: 24.0 fps, 1500 kb/s, remain 00:10:00" gives
            // Percent 12.5 and Fps 24.0, read with the invariant culture so the point is always
            // the decimal separator.
            var regex = new Regex(@"^\[([0-9\.]+)\%\] ([0-9]+) frames: ([0-9\.]+) fps, ([0-9]+) kb\/s, remain ([0-9\:]+)");
            var match = regex.Match(FullLine);

            if (match.Success) {
                Percent = decimal.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture);
                Fps = decimal.Parse(match.Groups[3].Value, CultureInfo.InvariantCulture);
                ParseSuccess = true;
            }
            else {
                ParseSuccess = false;
            }
        }
    }
}
