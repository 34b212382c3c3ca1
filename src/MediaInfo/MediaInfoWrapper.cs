/*
 * Runs an external media-inspection executable on one file, reads its XML report from standard
 * output and splits the report into typed track records. The constructor calls
 * RunMediaInfoProcess. That method finds the executable on PATH or falls back to a folder under
 * the application's startup directory, then starts it with XML output and reads all of its output.
 * The media element is cut out with a regex and loaded. Its General, Video, Audio and Text tracks
 * are then passed to the matching record constructors.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace RenbeTix.MediaInfo
{
    public class MediaInfoWrapper
    {
        /// <summary>
        /// This default location is used only when no PATH directory holds the executable.
        /// RunMediaInfoProcess replaces the field with the resolved path on every run.
        /// </summary>
        private string _mediaInfoFilePath = Application.StartupPath + "\\Tools\\MediaInfo\\MediaInfo.exe";

        internal General General { get; set; }

        internal List<Video> VideoStreams { get; set; } = new List<Video>();

        internal List<Audio> AudioStreams { get; set; } = new List<Audio>();

        internal List<Subtitle> SubtitleStreams { get; set; } = new List<Subtitle>();

        public MediaInfoWrapper(string inputFile)
        {
            string mediaInfoXml = RunMediaInfoProcess(inputFile);
            // An empty report leaves all three stream lists empty and General null.
            if (mediaInfoXml != string.Empty)
            {
                // Newlines are stripped first because '.' in the regex does not match a newline.
                // The greedy pattern then spans from the first "<media" to the last "</media>", so
                // any XML declaration before it is dropped.
                string xmlString = mediaInfoXml.Replace(Environment.NewLine, "");
                Regex regex = new Regex("<media.+<\\/media>");
                Match match = regex.Match(xmlString);
                // A null XmlResolver stops the parser from fetching external entities or DTDs.
                XmlDocument doc = new XmlDocument { XmlResolver = null };
                doc.LoadXml(match.Value);
                XmlNodeList generalNodes = doc.SelectNodes("/media/track[@type='General']");
                XmlNodeList videoNodes = doc.SelectNodes("/media/track[@type='Video']");
                XmlNodeList audioNodes = doc.SelectNodes("/media/track[@type='Audio']");
                // Tracks of type Text become subtitle records.
                XmlNodeList subtitleNodes = doc.SelectNodes("/media/track[@type='Text']");

                if (generalNodes != null)
                {
                    // Each General track replaces the one before it, so only the last one is kept.
                    foreach (XmlNode node in generalNodes)
                    {
                        General = new General(node);
                    }
                }
                if (videoNodes != null)
                {
                    foreach (XmlNode node in videoNodes)
                    {
                        VideoStreams.Add(new Video(node));
                    }
                }
                if (audioNodes != null)
                {
                    foreach (XmlNode node in audioNodes)
                    {
                        AudioStreams.Add(new Audio(node));
                    }
                }
                if (subtitleNodes != null)
                {
                    foreach (XmlNode node in subtitleNodes)
                    {
                        SubtitleStreams.Add(new Subtitle(node));
                    }
                }
            }
        }

        /// <summary>
        /// Tries to find MediaInfo in the system PATH environment variable first (if not found there, the default MediaInfo file path is used)
        /// </summary>
        private string GetMediaInfoPath()
        {
            string path = Environment.GetEnvironmentVariable("PATH");
            if (string.IsNullOrEmpty(path))
                return _mediaInfoFilePath;
            // Directories are tried in PATH order, and the first one that contains mediainfo.exe
            // wins.
            string directory = path.Split(';')
                .FirstOrDefault(s => File.Exists(Path.Combine(s, "mediainfo.exe")));

            return !string.IsNullOrEmpty(directory)
                ? directory + "\\mediainfo.exe"
                : _mediaInfoFilePath;
        }

        private string RunMediaInfoProcess(string inputFile)
        {
            _mediaInfoFilePath = GetMediaInfoPath();
            // Double quotes inside the input path are escaped with a backslash, and the whole path
            // is wrapped in quotes so that spaces survive. Output is redirected so the report can
            // be read without a console window.
            ProcessStartInfo startInfo = new ProcessStartInfo
            {
                FileName = _mediaInfoFilePath,
                Arguments = "--Output=XML \"" + inputFile?.Replace("\"", "\\\"") + "\"",
                WindowStyle = ProcessWindowStyle.Hidden,
                CreateNoWindow = true,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            // Disposing the process also closes its redirected pipes.
            using (Process p = new Process { StartInfo = startInfo })
            {
                p.Start();
                // ReadToEnd returns only after the tool closes its standard output.
                return ReadMediaInfoProcessStream(p.StandardOutput);
            }
        }

        private static string ReadMediaInfoProcessStream(StreamReader streamReader)
        {
            using (StreamReader sr = streamReader)
            {
                return sr.ReadToEnd();
            }
        }
    }
}
