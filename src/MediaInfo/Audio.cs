/*
 * Builds an audio stream record from one XML track element in the inspection tool's report. The
 * constructor walks the element's direct children once. It matches each child's tag name exactly,
 * case included, and stores that child's inner text in the matching property; tags it does not
 * list are skipped. Most values stay as raw text. Bit rate, channel count and stream size become
 * longs through Utilities, and sampling rate and size proportion become decimals. The summary code
 * treats a numeric value of zero or less as not reported.
 */
using System.Xml;

namespace RenbeTix.MediaInfo
{
    internal class Audio
    {
        /// <summary>
        /// A null section, or one with no children, returns before any assignment. Every string
        /// property then stays null and every numeric one stays 0.
        /// </summary>
        public Audio(XmlNode section)
        {
            if (section == null || !section.HasChildNodes)
            {
                return;
            }
            // Only direct children are read, so anything nested under a child counts only through
            // that child's InnerText. If a tag appears twice, the later value overwrites the
            // earlier one because each case simply assigns.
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
                    case "Format_Settings_Sbr":
                        FormatSettingsSbr = node.InnerText;
                        break;
                    case "Format_AdditionalFeatures":
                        FormatAdditionalFeatures = node.InnerText;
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
                    // Converted through Utilities.StringToLong. The summary divides this by 1000
                    // with integer division, so 192000 shows as 192 kb/s and 192999 also shows as
                    // 192.
                    case "BitRate":
                        BitRate = Utilities.StringToLong(node.InnerText);
                        break;
                    // Stored as a long so the summary can drop it when it is zero or less and
                    // otherwise print it as "N channel(s)".
                    case "Channels":
                        Channels = Utilities.StringToLong(node.InnerText);
                        break;
                    case "ChannelPositions":
                        ChannelPositions = node.InnerText;
                        break;
                    case "ChannelLayout":
                        ChannelLayout = node.InnerText;
                        break;
                    case "SamplesPerFrame":
                        SamplesPerFrame = node.InnerText;
                        break;
                    // Kept as a decimal so that dividing by 1000 keeps the fraction: 44100 becomes
                    // 44.1 kHz, and 48000 becomes 48 kHz.
                    case "SamplingRate":
                        SamplingRate = Utilities.StringToDecimal(node.InnerText);
                        break;
                    case "SamplingCount":
                        SamplingCount = node.InnerText;
                        break;
                    case "FrameRate":
                        FrameRate = node.InnerText;
                        break;
                    case "Compression_Mode":
                        CompressionMode = node.InnerText;
                        break;
                    case "Delay":
                        Delay = node.InnerText;
                        break;
                    case "Delay_Source":
                        DelaySource = node.InnerText;
                        break;
                    case "StreamSize":
                        StreamSize = Utilities.StringToLong(node.InnerText);
                        break;
                    // Parsed as a decimal like SamplingRate, while StreamSize next to it is parsed
                    // as a long.
                    case "StreamSize_Proportion":
                        StreamSizeProportion = Utilities.StringToDecimal(node.InnerText);
                        break;
                    case "Title":
                        Title = node.InnerText;
                        break;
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

        /// <summary>
        /// Properties that the XML does not set keep their defaults: null for strings and 0 for
        /// long and decimal. The summary code depends on these defaults to leave missing fields
        /// out.
        /// </summary>
        public string StreamOrder { get; set; }
        public string Id { get; set; }
        public string UniqueId { get; set; }
        public string Format { get; set; }
        public string FormatSettingsSbr { get; set; }
        public string FormatAdditionalFeatures { get; set; }
        public string CodecId { get; set; }
        public string Duration { get; set; }
        public string BitRateMode { get; set; }
        public long BitRate { get; set; }
        public long Channels { get; set; }
        public string ChannelPositions { get; set; }
        public string ChannelLayout { get; set; }
        public string SamplesPerFrame { get; set; }
        public decimal SamplingRate { get; set; }
        public string SamplingCount { get; set; }
        public string FrameRate { get; set; }
        public string CompressionMode { get; set; }
        public string Delay { get; set; }
        public string DelaySource { get; set; }
        public long StreamSize { get; set; }
        public decimal StreamSizeProportion { get; set; }
        public string Title { get; set; }
        public string Language { get; set; }
        public string Default { get; set; }
        public string Forced { get; set; }
    }
}
