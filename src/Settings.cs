/*
 * Keeps user preferences in settings.xml in the working directory. Constructing an instance writes
 * a default file when none exists or the file is empty. ReadSettingsFile then loads stored values
 * into the properties, and WriteSettingsFile saves the current ones. The element names written
 * must match the cases read back, because every value round-trips as text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace RenbeTix {
    public class Settings {
        public string ColorTheme { get; set; }
        public string OutputFolder { get; set; }
        public bool SaveLastUsedProfile { get; set; }
        public bool IncludeUndefinedLanguages { get; set; }

        private static Version GetApplicationVersion() {
            return Assembly.GetExecutingAssembly().GetName().Version;
        }

        public List<string> PreferredLanguages { get; set; } = new List<string>();

        public Settings() {
            // Only a missing or zero-length file gets defaults; otherwise nothing is loaded here,
            // so callers must call ReadSettingsFile themselves to get the stored values.
            if (!File.Exists("settings.xml") || new FileInfo("settings.xml").Length == 0) {
                if (PreferredLanguages.Count == 0) {
                    PreferredLanguages.Add("en");
                }
                IncludeUndefinedLanguages = true;
                WriteSettingsFile();
            }
        }

        /// <summary>
        /// Walks every node and matches on the element name; the version elements are written but
        /// never read back.
        /// </summary>
        public void ReadSettingsFile() {
            var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore };

            using (var reader = XmlReader.Create("settings.xml", settings)) {
                while (reader.Read()) {
                    switch (reader.Name) {
                        case "colortheme":
                            ColorTheme = reader.ReadInnerXml();
                            break;
                        case "outputfolder":
                            OutputFolder = reader.ReadInnerXml();
                            break;
                        case "savelastusedconfiguration":
                            // bool.Parse accepts the "True" or "False" text that WriteSettingsFile
                            // produces and throws on anything else.
                            SaveLastUsedProfile = bool.Parse(reader.ReadInnerXml());
                            break;
                        case "preferedlanguages":
                            // The comma-joined list is split back, so "en,de" becomes ["en",
                            // "de"]; an empty element gives a list holding one empty string.
                            PreferredLanguages = reader.ReadInnerXml().Split(new[] { ',' }).ToList();
                            break;
                        case "includeundefinedlanguages":
                            IncludeUndefinedLanguages = bool.Parse(reader.ReadInnerXml());
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Overwrites settings.xml with the assembly version followed by each preference; Close
        /// flushes the writer, so the file is complete only after this runs to the end.
        /// </summary>
        public void WriteSettingsFile() {
            var version = GetApplicationVersion();
            var settings = new XmlWriterSettings { Indent = true };

            var writer = XmlWriter.Create("settings.xml", settings);
            writer.WriteStartDocument();
            writer.WriteStartElement("settings");

            writer.WriteStartElement("versionmajor");
            writer.WriteString(version.Major.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("versionminor");
            writer.WriteString(version.Minor.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("versionrevision");
            writer.WriteString(version.Revision.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("versionbuild");
            writer.WriteString(version.Build.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("colortheme");
            writer.WriteString(ColorTheme);
            writer.WriteEndElement();

            writer.WriteStartElement("outputfolder");
            writer.WriteString(OutputFolder);
            writer.WriteEndElement();

            writer.WriteStartElement("savelastusedconfiguration");
            writer.WriteString(SaveLastUsedProfile.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("preferedlanguages");
            // Joined with commas to match the split in ReadSettingsFile, so a language code
            // containing a comma would be read back as two entries.
            writer.WriteString(string.Join(",", PreferredLanguages));
            writer.WriteEndElement();

            writer.WriteStartElement("includeundefinedlanguages");
            writer.WriteString(IncludeUndefinedLanguages.ToString());
            writer.WriteEndElement();

            writer.WriteEndDocument();
            writer.Close();
        }
    }
}
