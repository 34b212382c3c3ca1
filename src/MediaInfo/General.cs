/*
 * Captures the file-level facts from an XML track of type General: stream counts, container
 * format, size, duration, overall bit rate, timestamps and encoder. The constructor chooses a
 * property by each direct child's exact tag name and stores the child's inner text there; tags it
 * does not know are ignored. Unlike the stream records, every value here stays a raw string,
 * counts and sizes included. Callers must convert any value they need as a number.
 */
using System.Xml;

namespace RenbeTix.MediaInfo
{
    internal class General
    {
        /// <summary>
        /// With a null or childless section the constructor returns at once and every property
        /// stays null.
        /// </summary>
        public General(XmlNode section)
        {
            if (section == null || !section.HasChildNodes)
            {
                return;
            }
            // If a tag is seen twice, the value of its last occurrence is kept, since each case
            // only assigns.
            foreach (XmlNode node in section.ChildNodes)
            {
                switch (node.Name)
                {
                    case "UniqueID":
                        UniqueId = node.InnerText;
                        break;
                    // Stream counts are stored as text, so a missing count reads as null rather
                    // than 0.
                    case "VideoCount":
                        VideoCount = node.InnerText;
                        break;
                    case "AudioCount":
                        AudioCount = node.InnerText;
                        break;
                    case "TextCount":
                        TextCount = node.InnerText;
                        break;
                    case "MenuCount":
                        MenuCount = node.InnerText;
                        break;
                    case "FileExtension":
                        FileExtension = node.InnerText;
                        break;
                    case "Format":
                        Format = node.InnerText;
                        break;
                    case "Format_Version":
                        FormatVersion = node.InnerText;
                        break;
                    // Size, duration and bit rate are not parsed; they hold exactly the text the
                    // tool wrote.
                    case "FileSize":
                        FileSize = node.InnerText;
                        break;
                    case "Duration":
                        Duration = node.InnerText;
                        break;
                    case "OverallBitRate":
                        OverallBitRate = node.InnerText;
                        break;
                    case "IsStreamable":
                        IsStreamable = node.InnerText;
                        break;
                    // The plain and local forms of each timestamp are kept side by side as
                    // separate strings.
                    case "File_Created_Date":
                        FileCreatedDate = node.InnerText;
                        break;
                    case "File_Created_Date_Local":
                        FileCreatedDateLocal = node.InnerText;
                        break;
                    case "File_Modified_Date":
                        FileModifiedDate = node.InnerText;
                        break;
                    case "File_Modified_Date_Local":
                        FileModifiedDateLocal = node.InnerText;
                        break;
                    case "Encoded_Application":
                        EncodedApplication = node.InnerText;
                        break;
                    case "Encoded_Library":
                        EncodedLibrary = node.InnerText;
                        break;
                }
            }
        }

        /// <summary>
        /// No property has a non-null default, so any tag missing from the track reads back as
        /// null.
        /// </summary>
        public string UniqueId { get; set; }
        public string VideoCount { get; set; }
        public string AudioCount { get; set; }
        public string TextCount { get; set; }
        public string MenuCount { get; set; }
        public string FileExtension { get; set; }
        public string Format { get; set; }
        public string FormatVersion { get; set; }
        public string FileSize { get; set; }
        public string Duration { get; set; }
        public string OverallBitRate { get; set; }
        public string IsStreamable { get; set; }
        public string FileCreatedDate { get; set; }
        public string FileCreatedDateLocal { get; set; }
        public string FileModifiedDate { get; set; }
        public string FileModifiedDateLocal { get; set; }
        public string EncodedApplication { get; set; }
        public string EncodedLibrary { get; set; }
    }
}
