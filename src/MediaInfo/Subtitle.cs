/*
 * Builds a subtitle record from one XML track of type Text. The constructor chooses a property by
 * each direct child's exact tag name and stores the child's inner text there. Tags it does not
 * know are ignored, and a repeated tag keeps its last value. Only StreamSize is converted to a
 * number, through Utilities.StringToLong; every other value, BitRate included, stays as text.
 */
using System.Xml;

namespace RenbeTix.MediaInfo
{
    internal class Subtitle
    {
        /// <summary>
        /// A null or childless section returns early and leaves the strings null and StreamSize at
        /// 0.
        /// </summary>
        public Subtitle(XmlNode section)
        {
            if (section == null || !section.HasChildNodes)
            {
                return;
            }
            foreach (XmlNode node in section.ChildNodes)
            {
                switch (node.Name)
                {
                    case "StreamOrder":
                        StreamOrder = node.InnerText;
                        break;
                    case "ID":
                        Id = node.InnerText;
                        break;
                    case "UniqueID":
                        UniqueId = node.InnerText;
                        break;
                    case "Format":
                        Format = node.InnerText;
                        break;
                    case "MuxingMode":
                        MuxingMode = node.InnerText;
                        break;
                    case "CodecID":
                        CodecId = node.InnerText;
                        break;
                    case "Duration":
                        Duration = node.InnerText;
                        break;
                    case "BitRate_Mode":
                        BitRateMode = node.InnerText;
                        break;
                    // Kept as a string here, unlike the long BitRate of the audio and video
                    // records, so subtitle bit rates are never parsed.
                    case "BitRate":
                        BitRate = node.InnerText;
                        break;
                    case "FrameRate":
                        FrameRate = node.InnerText;
                        break;
                    case "FrameCount":
                        FrameCount = node.InnerText;
                        break;
                    // The summary treats 0 as absent and otherwise formats this value through
                    // Utilities.FormatSize.
                    case "StreamSize":
                        StreamSize = Utilities.StringToLong(node.InnerText);
                        break;
                    case "Title":
                        Title = node.InnerText;
                        break;
                    // The summary later passes this to CultureInfo to print an English language
                    // name; a code it cannot resolve is printed unchanged.
                    case "Language":
                        Language = node.InnerText;
                        break;
                    case "Default":
                        Default = node.InnerText;
                        break;
                    case "Forced":
                        Forced = node.InnerText;
                        break;
                }
            }
        }

        public string StreamOrder { get; set; }
        public string Id { get; set; }
        public string UniqueId { get; set; }
        public string Format { get; set; }
        public string MuxingMode { get; set; }
        public string CodecId { get; set; }
        public string Duration { get; set; }
        public string BitRateMode { get; set; }
        public string BitRate { get; set; }
        public string FrameRate { get; set; }
        public string FrameCount { get; set; }
        public long StreamSize { get; set; }
        public string Title { get; set; }
        public string Language { get; set; }
        public string Default { get; set; }
        public string Forced { get; set; }
    }
}
