/*
 * Builds a video stream record from one XML track element. The constructor reads the element's
 * direct children once and chooses a property by each child's exact, case-sensitive tag name; tags
 * it does not list are ignored. Bit rate, width, height and stream size become longs through
 * Utilities.StringToLong. The four frame-rate values become decimals through
 * Utilities.StringToDecimal, and every other value is stored as raw text. The summary code reads
 * language, bit rate, dimensions, frame rate, format, profile, level, tier and stream size, and it
 * treats a numeric zero as missing.
 */
using System.Xml;

namespace RenbeTix.MediaInfo
{
    internal class Video
    {
        /// <summary>
        /// A null section, or one without children, returns before any assignment. Strings then
        /// stay null and numbers stay 0, which the summary reads as nothing to show.
        /// </summary>
        public Video(XmlNode section)
        {
            if (section == null || !section.HasChildNodes)
            {
                return;
            }
            // The order of children does not matter, except for duplicates: a later element
            // overwrites an earlier one.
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
                    // The summary prints profile, level and tier only when all three are
                    // non-empty, in the form Profile@LLevel@Tier.
                    case "Format_Profile":
                        FormatProfile = node.InnerText;
                        break;
                    case "Format_Level":
                        FormatLevel = node.InnerText;
                        break;
                    case "Format_Tier":
                        FormatTier = node.InnerText;
                        break;
                    case "Format_Settings_Cabac":
                        FormatSettingsCabac = node.InnerText;
                        break;
                    case "Format_Settings_RefFrames":
                        FormatSettingsRefFrames = node.InnerText;
                        break;
                    case "CodecID":
                        CodecId = node.InnerText;
                        break;
                    case "Duration":
                        Duration = node.InnerText;
                        break;
                    // Stored as a long. The summary divides it by 1000 with integer division, so
                    // 2500000 shows as 2500 kb/s.
                    case "BitRate":
                        BitRate = Utilities.StringToLong(node.InnerText);
                        break;
                    // The size fragment needs both Width and Height; a zero in either one hides
                    // it.
                    case "Width":
                        Width = Utilities.StringToLong(node.InnerText);
                        break;
                    case "Height":
                        Height = Utilities.StringToLong(node.InnerText);
                        break;
                    // Stored and sampled dimensions stay as raw text, unlike Width and Height.
                    case "Stored_Height":
                        StoredHeight = node.InnerText;
                        break;
                    case "Sampled_Width":
                        SampledWidth = node.InnerText;
                        break;
                    case "Sampled_Height":
                        SampledHeight = node.InnerText;
                        break;
                    case "PixelAspectRatio":
                        PixelAspectRatio = node.InnerText;
                        break;
                    case "DisplayAspectRatio":
                        DisplayAspectRatio = node.InnerText;
                        break;
                    case "Rotation":
                        Rotation = node.InnerText;
                        break;
                    case "FrameRate_Mode":
                        FrameRateMode = node.InnerText;
                        break;
                    // A decimal keeps fractional rates exact, so 23.976 prints as "23.976 fps".
                    // Zero means that no rate was read.
                    case "FrameRate":
                        FrameRate = Utilities.StringToDecimal(node.InnerText);
                        break;
                    // The original, minimum and maximum rates are parsed the same way as
                    // FrameRate.
                    case "FrameRate_Original":
                        FrameRateOriginal = Utilities.StringToDecimal(node.InnerText);
                        break;
                    case "FrameRate_Minimum":
                        FrameRateMinimum = Utilities.StringToDecimal(node.InnerText);
                        break;
                    case "FrameRate_Maximum":
                        FrameRateMaximum = Utilities.StringToDecimal(node.InnerText);
                        break;
                    case "FrameCount":
                        FrameCount = node.InnerText;
                        break;
                    case "ColorSpace":
                        ColorSpace = node.InnerText;
                        break;
                    case "ChromaSubsampling":
                        ChromaSubsampling = node.InnerText;
                        break;
                    // Bit depth, color space and chroma subsampling stay as text, so a value such
                    // as "4:2:0" is kept exactly.
                    case "BitDepth":
                        BitDepth = node.InnerText;
                        break;
                    case "ScanType":
                        ScanType = node.InnerText;
                        break;
                    // Passed to Utilities.FormatSize for display when it is non-zero.
                    case "StreamSize":
                        StreamSize = Utilities.StringToLong(node.InnerText);
                        break;
                    // The library fields are copied verbatim, including the full settings string.
                    case "Encoded_Library":
                        EncodedLibrary = node.InnerText;
                        break;
                    case "Encoded_Library_Name":
                        EncodedLibraryName = node.InnerText;
                        break;
                    case "Encoded_Library_Version":
                        EncodedLibraryVersion = node.InnerText;
                        break;
                    case "Encoded_Library_Settings":
                        EncodedLibrarySettings = node.InnerText;
                        break;
                    // Holds a culture name or code, which the summary resolves to an English name
                    // through CultureInfo.
                    case "Language":
                        Language = node.InnerText;
                        break;
                    case "Delay":
                        Delay = node.InnerText;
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
        /// Every property is a plain auto-property with no validation, so setting one after
        /// construction skips the parsing above.
        /// </summary>
        public string StreamOrder { get; set; }
        public string Id { get; set; }
        public string UniqueId { get; set; }
        public string Format { get; set; }
        public string FormatProfile { get; set; }
        public string FormatLevel { get; set; }
        public string FormatTier { get; set; }
        public string FormatSettingsCabac { get; set; }
        public string FormatSettingsRefFrames { get; set; }
        public string CodecId { get; set; }
        public string Duration { get; set; }
        public long BitRate { get; set; }
        public long Width { get; set; }
        public long Height { get; set; }
        public string StoredHeight { get; set; }
        public string SampledWidth { get; set; }
        public string SampledHeight { get; set; }
        public string PixelAspectRatio { get; set; }
        public string DisplayAspectRatio { get; set; }
        public string Rotation { get; set; }
        public string FrameRateMode { get; set; }
        public decimal FrameRate { get; set; }
        public decimal FrameRateOriginal { get; set; }
        public decimal FrameRateMinimum { get; set; }
        public decimal FrameRateMaximum { get; set; }
        public string FrameCount { get; set; }
        public string ColorSpace { get; set; }
        public string ChromaSubsampling { get; set; }
        public string BitDepth { get; set; }
        public string ScanType { get; set; }
        public long StreamSize { get; set; }
        public string EncodedLibrary { get; set; }
        public string EncodedLibraryName { get; set; }
        public string EncodedLibraryVersion { get; set; }
        public string EncodedLibrarySettings { get; set; }
        public string Language { get; set; }
        public string Delay { get; set; }
        public string Default { get; set; }
        public string Forced { get; set; }
    }
}
