/*
 * Runs the mediainfo command-line tool on a media file, parses its XML report into one object per
 * track, and turns those objects into readable text. MediaInfoWrapper's constructor starts the
 * process and reads all of its standard output. It then cuts out the media element and passes each
 * track element to the General, Video, Audio or Subtitle constructor, chosen by the track's type
 * attribute. MediaInfoObject holds a file path, creates the wrapper on the first GetMediaInfo call
 * and builds one text block per stream from the parsed values. Each formatting helper returns
 * either an empty string or a fragment ending in ", ", and RemoveLastComma trims the final
 * separator of each stream line.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace RenbeTix.MediaInfo
{
    /// <summary>
    /// Holds the container-level values of a General track, all as raw element text; a property
    /// whose element never appears stays null.
    /// </summary>
    internal class General
    {
        /// <summary>
        /// Reads the direct child elements of the track and stores the text of the names it
        /// recognises; other names are ignored, and when a name repeats the last occurrence wins. A
        /// null or childless section returns at once with every property left null.
        /// </summary>
        public General(XmlNode section)
        {
            if (section == null || !section.HasChildNodes)
                return;

            foreach (XmlNode childNode in section.ChildNodes)
            {
                // A string switch compares exactly and case-sensitively, so "Format_Version" fills
                // FormatVersion but "format_version" would be skipped.
                switch (childNode.Name)
                {
                    case "UniqueID":
                        UniqueId = childNode.InnerText;
                        break;
                    case "VideoCount":
                        VideoCount = childNode.InnerText;
                        break;
                    case "AudioCount":
                        AudioCount = childNode.InnerText;
                        break;
                    case "TextCount":
                        TextCount = childNode.InnerText;
                        break;
                    case "MenuCount":
                        MenuCount = childNode.InnerText;
                        break;
                    case "FileExtension":
                        FileExtension = childNode.InnerText;
                        break;
                    case "Format":
                        Format = childNode.InnerText;
                        break;
                    case "Format_Version":
                        FormatVersion = childNode.InnerText;
                        break;
                    case "FileSize":
                        FileSize = childNode.InnerText;
                        break;
                    case "Duration":
                        Duration = childNode.InnerText;
                        break;
                    case "OverallBitRate":
                        OverallBitRate = childNode.InnerText;
                        break;
                    case "IsStreamable":
                        IsStreamable = childNode.InnerText;
                        break;
                    case "File_Created_Date":
                        FileCreatedDate = childNode.InnerText;
                        break;
                    case "File_Created_Date_Local":
                        FileCreatedDateLocal = childNode.InnerText;
                        break;
                    case "File_Modified_Date":
                        FileModifiedDate = childNode.InnerText;
                        break;
                    case "File_Modified_Date_Local":
                        FileModifiedDateLocal = childNode.InnerText;
                        break;
                    case "Encoded_Application":
                        EncodedApplication = childNode.InnerText;
                        break;
                    case "Encoded_Library":
                        EncodedLibrary = childNode.InnerText;
                        break;
                }
            }
        }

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

    /// <summary>
    /// Holds one video track. Bit rate, width, height and stream size go through
    /// Utilities.StringToLong, and the four frame rates go through Utilities.StringToDecimal;
    /// everything else stays raw text. A numeric property whose element is absent keeps its default
    /// of 0, and the formatting code in MediaInfoObject treats 0 as not known.
    /// </summary>
    internal class Video
    {
        /// <summary>
        /// Uses the same loop as General: recognised child elements are stored, unknown ones are
        /// skipped and the last duplicate wins. A null or empty section leaves the strings null and
        /// the numbers 0.
        /// </summary>
        public Video(XmlNode section)
        {
            if (section == null || !section.HasChildNodes)
                return;

            foreach (XmlNode childNode in section.ChildNodes)
            {
                switch (childNode.Name)
                {
                    case "StreamOrder":
                        StreamOrder = childNode.InnerText;
                        break;
                    case "ID":
                        Id = childNode.InnerText;
                        break;
                    case "UniqueID":
                        UniqueId = childNode.InnerText;
                        break;
                    case "Format":
                        Format = childNode.InnerText;
                        break;
                    case "Format_Profile":
                        FormatProfile = childNode.InnerText;
                        break;
                    case "Format_Level":
                        FormatLevel = childNode.InnerText;
                        break;
                    case "Format_Tier":
                        FormatTier = childNode.InnerText;
                        break;
                    case "Format_Settings_Cabac":
                        FormatSettingsCabac = childNode.InnerText;
                        break;
                    case "Format_Settings_RefFrames":
                        FormatSettingsRefFrames = childNode.InnerText;
                        break;
                    case "CodecID":
                        CodecId = childNode.InnerText;
                        break;
                    case "Duration":
                        Duration = childNode.InnerText;
                        break;
                    case "BitRate":
                        // GetVideoBitrate divides this value by 1000 and labels the result kb/s.
                        BitRate = Utilities.StringToLong(childNode.InnerText);
                        break;
                    case "Width":
                        Width = Utilities.StringToLong(childNode.InnerText);
                        break;
                    case "Height":
                        Height = Utilities.StringToLong(childNode.InnerText);
                        break;
                    case "Stored_Height":
                        StoredHeight = childNode.InnerText;
                        break;
                    case "Sampled_Width":
                        SampledWidth = childNode.InnerText;
                        break;
                    case "Sampled_Height":
                        SampledHeight = childNode.InnerText;
                        break;
                    case "PixelAspectRatio":
                        PixelAspectRatio = childNode.InnerText;
                        break;
                    case "DisplayAspectRatio":
                        DisplayAspectRatio = childNode.InnerText;
                        break;
                    case "Rotation":
                        Rotation = childNode.InnerText;
                        break;
                    case "FrameRate_Mode":
                        FrameRateMode = childNode.InnerText;
                        break;
                    case "FrameRate":
                        // Kept as a decimal so GetVideoFrameRate can compare it with 0 and print
                        // it with its fractional digits.
                        FrameRate = Utilities.StringToDecimal(childNode.InnerText);
                        break;
                    case "FrameRate_Original":
                        FrameRateOriginal = Utilities.StringToDecimal(childNode.InnerText);
                        break;
                    case "FrameRate_Minimum":
                        FrameRateMinimum = Utilities.StringToDecimal(childNode.InnerText);
                        break;
                    case "FrameRate_Maximum":
                        FrameRateMaximum = Utilities.StringToDecimal(childNode.InnerText);
                        break;
                    case "FrameCount":
                        FrameCount = childNode.InnerText;
                        break;
                    case "ColorSpace":
                        ColorSpace = childNode.InnerText;
                        break;
                    case "ChromaSubsampling":
                        ChromaSubsampling = childNode.InnerText;
                        break;
                    case "BitDepth":
                        BitDepth = childNode.InnerText;
                        break;
                    case "ScanType":
                        ScanType = childNode.InnerText;
                        break;
                    case "StreamSize":
                        StreamSize = Utilities.StringToLong(childNode.InnerText);
                        break;
                    case "Encoded_Library":
                        EncodedLibrary = childNode.InnerText;
                        break;
                    case "Encoded_Library_Name":
                        EncodedLibraryName = childNode.InnerText;
                        break;
                    case "Encoded_Library_Version":
                        EncodedLibraryVersion = childNode.InnerText;
                        break;
                    case "Encoded_Library_Settings":
                        EncodedLibrarySettings = childNode.InnerText;
                        break;
                    case "Language":
                        Language = childNode.InnerText;
                        break;
                    case "Delay":
                        Delay = childNode.InnerText;
                        break;
                    case "Default":
                        Default = childNode.InnerText;
                        break;
                    case "Forced":
                        Forced = childNode.InnerText;
                        break;
                }
            }
        }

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

    /// <summary>
    /// Holds one audio track. Bit rate, channel count and stream size become long, sampling rate
    /// and size proportion become decimal, and the rest stays raw text.
    /// </summary>
    internal class Audio
    {
        /// <summary>
        /// Uses the same loop as the Video constructor, with the audio element names.
        /// </summary>
        public Audio(XmlNode section)
        {
            if (section == null || !section.HasChildNodes)
                return;

            foreach (XmlNode childNode in section.ChildNodes)
            {
                switch (childNode.Name)
                {
                    case "StreamOrder":
                        StreamOrder = childNode.InnerText;
                        break;
                    case "ID":
                        Id = childNode.InnerText;
                        break;
                    case "UniqueID":
                        UniqueId = childNode.InnerText;
                        break;
                    case "Format":
                        Format = childNode.InnerText;
                        break;
                    case "Format_Settings_Sbr":
                        FormatSettingsSbr = childNode.InnerText;
                        break;
                    case "Format_AdditionalFeatures":
                        FormatAdditionalFeatures = childNode.InnerText;
                        break;
                    case "CodecID":
                        CodecId = childNode.InnerText;
                        break;
                    case "Duration":
                        Duration = childNode.InnerText;
                        break;
                    case "BitRate_Mode":
                        BitRateMode = childNode.InnerText;
                        break;
                    case "BitRate":
                        BitRate = Utilities.StringToLong(childNode.InnerText);
                        break;
                    case "Channels":
                        Channels = Utilities.StringToLong(childNode.InnerText);
                        break;
                    case "ChannelPositions":
                        ChannelPositions = childNode.InnerText;
                        break;
                    case "ChannelLayout":
                        ChannelLayout = childNode.InnerText;
                        break;
                    case "SamplesPerFrame":
                        SamplesPerFrame = childNode.InnerText;
                        break;
                    case "SamplingRate":
                        // GetAudioSamplingRate divides this by 1000 and labels it kHz, so it is
                        // handled as a value in hertz.
                        SamplingRate = Utilities.StringToDecimal(childNode.InnerText);
                        break;
                    case "SamplingCount":
                        SamplingCount = childNode.InnerText;
                        break;
                    case "FrameRate":
                        FrameRate = childNode.InnerText;
                        break;
                    case "Compression_Mode":
                        CompressionMode = childNode.InnerText;
                        break;
                    case "Delay":
                        Delay = childNode.InnerText;
                        break;
                    case "Delay_Source":
                        DelaySource = childNode.InnerText;
                        break;
                    case "StreamSize":
                        StreamSize = Utilities.StringToLong(childNode.InnerText);
                        break;
                    case "StreamSize_Proportion":
                        StreamSizeProportion = Utilities.StringToDecimal(childNode.InnerText);
                        break;
                    case "Title":
                        Title = childNode.InnerText;
                        break;
                    case "Language":
                        Language = childNode.InnerText;
                        break;
                    case "Default":
                        Default = childNode.InnerText;
                        break;
                    case "Forced":
                        Forced = childNode.InnerText;
                        break;
                }
            }
        }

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

    /// <summary>
    /// Holds one track whose type attribute is "Text". Unlike in Video and Audio, BitRate stays a
    /// string here; only StreamSize is converted to long.
    /// </summary>
    internal class Subtitle
    {
        /// <summary>
        /// Uses the same loop as the other track constructors: unknown names are skipped and the
        /// last duplicate wins.
        /// </summary>
        public Subtitle(XmlNode section)
        {
            if (section == null || !section.HasChildNodes)
                return;

            foreach (XmlNode childNode in section.ChildNodes)
            {
                switch (childNode.Name)
                {
                    case "StreamOrder":
                        StreamOrder = childNode.InnerText;
                        break;
                    case "ID":
                        Id = childNode.InnerText;
                        break;
                    case "UniqueID":
                        UniqueId = childNode.InnerText;
                        break;
                    case "Format":
                        Format = childNode.InnerText;
                        break;
                    case "MuxingMode":
                        MuxingMode = childNode.InnerText;
                        break;
                    case "CodecID":
                        CodecId = childNode.InnerText;
                        break;
                    case "Duration":
                        Duration = childNode.InnerText;
                        break;
                    case "BitRate_Mode":
                        BitRateMode = childNode.InnerText;
                        break;
                    case "BitRate":
                        BitRate = childNode.InnerText;
                        break;
                    case "FrameRate":
                        FrameRate = childNode.InnerText;
                        break;
                    case "FrameCount":
                        FrameCount = childNode.InnerText;
                        break;
                    case "StreamSize":
                        StreamSize = Utilities.StringToLong(childNode.InnerText);
                        break;
                    case "Title":
                        Title = childNode.InnerText;
                        break;
                    case "Language":
                        Language = childNode.InnerText;
                        break;
                    case "Default":
                        Default = childNode.InnerText;
                        break;
                    case "Forced":
                        Forced = childNode.InnerText;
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

    /// <summary>
    /// Runs the tool once, in the constructor, and exposes the parsed tracks. The three lists are
    /// created by their initialisers before the constructor body runs, so they are empty rather
    /// than null when nothing is parsed. General stays null unless a General track is found.
    /// </summary>
    public class MediaInfoWrapper
    {
        internal General General
        {
            get;
            set;
        }
        internal List<Video> VideoStreams
        {
            get;
            set;
        } = new List<Video>();

        internal List<Audio> AudioStreams
        {
            get;
            set;
        } = new List<Audio>();

        /// <summary>
        /// Starts as the bundled copy under the application's startup folder and is overwritten
        /// with the result of GetMediaInfoPath every time RunMediaInfoProcess runs.
        /// </summary>
        private string _mediaInfoFilePath = Application.StartupPath + @"\Tools\MediaInfo\MediaInfo.exe";

        internal List<Subtitle> SubtitleStreams
        {
            get;
            set;
        } = new List<Subtitle>();

        /// <summary>
        /// All the work happens here and synchronously: the caller waits until the tool's whole
        /// output has been read and parsed.
        /// </summary>
        public MediaInfoWrapper(string inputFile)
        {
            var output = RunMediaInfoProcess(inputFile);

            // An empty output skips parsing, which leaves the lists empty and General null.
            if (output != string.Empty)
            {
                // Line breaks are removed first because "." in a regex does not match a newline by
                // default, and the report spans many lines. The greedy ".+" then takes everything
                // from the first "<media" to the last "</media>", dropping any text before or
                // after that element.
                var content = output.Replace(Environment.NewLine, "");
                var regex = new Regex("<media.+<\\/media>");
                var match = regex.Match(content);

                var doc = new XmlDocument();
                // When the regex finds no match, LoadXml receives no XML and throws XmlException,
                // and the exception propagates out of the constructor.
                doc.LoadXml(match.Value);

                // Tracks are selected by their type attribute, and the tool's "Text" tracks become
                // Subtitle objects. XPath compares attribute values case-sensitively, so only
                // these exact spellings match.
                XmlNodeList generalSections = doc.SelectNodes("/media/track[@type='General']");
                XmlNodeList videoSections = doc.SelectNodes("/media/track[@type='Video']");
                XmlNodeList audioSections = doc.SelectNodes("/media/track[@type='Audio']");
                XmlNodeList subtitleSections = doc.SelectNodes("/media/track[@type='Text']");

                if (generalSections != null)
                {
                    // Each General track overwrites the previous one, so when there are several,
                    // the last one in document order is kept.
                    foreach (XmlNode generalSection in generalSections)
                    {
                        General = new General(generalSection);
                    }
                }

                if (videoSections != null)
                {
                    foreach (XmlNode videoSection in videoSections)
                    {
                        // Streams are added in document order, and that order gives the 1-based
                        // numbers that MediaInfoObject prints.
                        VideoStreams.Add(new Video(videoSection));
                    }
                }

                if (audioSections != null)
                {
                    foreach (XmlNode audioSection in audioSections)
                    {
                        AudioStreams.Add(new Audio(audioSection));
                    }
                }

                if (subtitleSections != null)
                {
                    foreach (XmlNode subtitleSection in subtitleSections)
                    {
                        SubtitleStreams.Add(new Subtitle(subtitleSection));
                    }
                }
            }
        }

        /// <summary>
        /// Picks the executable: the first directory listed in PATH that holds mediainfo.exe wins,
        /// otherwise the current value of _mediaInfoFilePath is used. Example: with PATH
        /// "C:\A;C:\B" and the file only in C:\B, the result is "C:\B\mediainfo.exe"; if neither
        /// directory holds it, the bundled path is returned.
        /// </summary>
        private string GetMediaInfoPath()
        {
            var pathVariable = Environment.GetEnvironmentVariable("PATH");

            if (string.IsNullOrEmpty(pathVariable))
                return _mediaInfoFilePath;

            // The entries are split on ';' and probed in order; FirstOrDefault stops at the first
            // hit and yields null when nothing matches.
            var directory = pathVariable.Split(';').FirstOrDefault(s => File.Exists(Path.Combine(s, "mediainfo.exe")));

            return !string.IsNullOrEmpty(directory) ? directory + "\\" + "mediainfo.exe" : _mediaInfoFilePath;
        }

        /// <summary>
        /// Starts the tool with XML output for the given file and returns everything the tool wrote
        /// to standard output.
        /// </summary>
        private string RunMediaInfoProcess(string inputFile)
        {
            // Resolved again on every run, so a mediainfo.exe added to PATH later is picked up.
            _mediaInfoFilePath = GetMediaInfoPath();
            // The input path is wrapped in double quotes so a path containing spaces stays one
            // argument. UseShellExecute must be false for the standard streams to be redirected,
            // and CreateNoWindow keeps a console window from appearing.
            var pInfo = new ProcessStartInfo
            {
                FileName = _mediaInfoFilePath,
                Arguments = @"--Output=XML " + "\"" + inputFile + "\"",
                WindowStyle = ProcessWindowStyle.Hidden,
                CreateNoWindow = true,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };

            using (var p = new Process
            {
                StartInfo = pInfo
            })
            {
                // Start throws if the file at _mediaInfoFilePath cannot be run, and nothing in
                // this method catches the exception.
                p.Start();

                // The ReadToEnd inside returns only once the tool closes its output. The using
                // block then disposes the Process object.
                return ReadMediaInfoProcessStream(p.StandardOutput);
            }
        }

        /// <summary>
        /// Reads the whole stream into one string and disposes the reader afterwards, so the
        /// process's StandardOutput cannot be read again.
        /// </summary>
        [SuppressMessage("ReSharper", "UseObjectOrCollectionInitializer")]
        private static string ReadMediaInfoProcessStream(StreamReader streamReader)
        {
            using (var sr = streamReader)
            {
                return (sr.ReadToEnd());
            }
        }
    }

    /// <summary>
    /// Ties a file path to its parsed report and turns the report into display text. GetMediaInfo
    /// must run, or MediaInfo must be assigned, before any of the Get...String methods. Those
    /// methods read MediaInfo directly and throw NullReferenceException while it is null.
    /// </summary>
    public class MediaInfoObject
    {
        /// <summary>
        /// Returns the file name
        /// </summary>
        public string FileName
        {
            // Takes the last path segment, so "C:\Videos\clip.mkv" gives "clip.mkv"; FileInfo does
            // not require the file to exist.
            get { return new FileInfo(this.FilePath).Name; }
        }

        /// <summary>
        /// Absolute file path of the media item
        /// </summary>
        public string FilePath
        {
            get;
            set;
        }

        /// <summary>
        /// Null until GetMediaInfo runs or a caller assigns it.
        /// </summary>
        public MediaInfoWrapper MediaInfo
        {
            get;
            set;
        }

        public NvEncCArguments Args
        {
            get;
            set;
        }
        /// <summary>
        /// Constructor for the media info object
        /// </summary>
        /// <param name="filePath">valid file path of the media item</param>
        public MediaInfoObject(string filePath)
        {
            // Stored as given and not checked here; the tool sees the path only when GetMediaInfo
            // runs.
            FilePath = filePath;
        }

        /// <summary>
        /// Gets the MediaInfo and stores the object in MediaInfo
        /// </summary>
        public MediaInfoWrapper GetMediaInfo()
        {
            // Creates the wrapper only on the first call and caches it, so the external tool runs
            // once per object and later calls return the same instance.
            return MediaInfo ?? (MediaInfo = new MediaInfoWrapper(FilePath));
        }

        /// <summary>
        /// Get's the media item description
        /// </summary>
        /// <returns>full media item description</returns>
        public string GetFullMediaInfoString()
        {
            // The blocks appear in video, audio, subtitle order. Each stream already ends with a
            // blank line, so no separator is added between blocks.
            return this.GetVideoString() + this.GetAudioString() + this.GetSubtitleString();
        }

        /// <summary>
        /// Gets the video streams string
        /// </summary>
        /// <returns>concatenated string with all video stream information</returns>
        public string GetVideoString()
        {
            // Each stream becomes "Video n: " followed by the fragments that have data. Example:
            // English, bit rate 8000000, 1920 by 1080, 25 fps and format AVC give "Video 1:
            // English, 8000 kb/s, 1920*1080, 25 fps, AVC" once the trailing comma is removed.
            var output = new StringBuilder();

            for (var i = 0; i < MediaInfo.VideoStreams.Count; i++)
            {
                // Stream numbers are 1-based.
                output.Append(@"Video " + (i + 1) + @": ");

                output.Append(GetVideoLanguageEnglishName(i));

                output.Append(GetVideoBitrate(i));

                output.Append(GetVideoWidthAndHeight(i));

                output.Append(GetVideoFrameRate(i));

                output.Append(GetVideoFormat(i));

                output.Append(GetVideoProfile(i));

                output.Append(GetVideoStreamSize(i));

                // The whole text so far is rebuilt so RemoveLastComma can trim this stream's final
                // ", ". Earlier streams end with line breaks, so they are left untouched. A stream
                // with no fragments keeps "Video n: " with its trailing space.
                output = new StringBuilder(RemoveLastComma(output.ToString()));

                // The two line breaks leave a blank line after each stream.
                output.Append(Environment.NewLine + Environment.NewLine);
            }

            return output.ToString();
        }

        private string GetVideoLanguageEnglishName(int streamIndex)
        {
            // A code of "en" yields "English".
            return MediaInfo.VideoStreams[streamIndex].Language != null &&
                    !MediaInfo.VideoStreams[streamIndex].Language.Equals("")
                        ? GetLanguageEnglishName(MediaInfo.VideoStreams[streamIndex].Language)
                        : "";
        }

        /// <summary>
        /// Integer division truncates: 8000000 gives "8000 kb/s" and 1999 gives "1 kb/s". A zero or
        /// negative rate is omitted.
        /// </summary>
        private string GetVideoBitrate(int streamIndex)
        {
            return MediaInfo.VideoStreams[streamIndex].BitRate <= 0
                        ? ""
                        : $@"{MediaInfo.VideoStreams[streamIndex].BitRate / 1000} kb/s, ";
        }

        /// <summary>
        /// Both dimensions must be non-zero, so a track that only reports a width prints no size.
        /// </summary>
        private string GetVideoWidthAndHeight(int streamIndex)
        {
            return MediaInfo.VideoStreams[streamIndex].Width == 0 || MediaInfo.VideoStreams[streamIndex].Height == 0
                        ? ""
                        : $@"{MediaInfo.VideoStreams[streamIndex].Width}*{MediaInfo.VideoStreams[streamIndex].Height}, ";
        }

        /// <summary>
        /// The decimal is turned into text with the current culture, so 23.976 may appear with a
        /// comma as the decimal separator under some cultures.
        /// </summary>
        private string GetVideoFrameRate(int streamIndex)
        {
            return MediaInfo.VideoStreams[streamIndex].FrameRate == 0
                        ? ""
                        : MediaInfo.VideoStreams[streamIndex].FrameRate + @" fps, ";
        }

        /// <summary>
        /// An empty or null format adds nothing; otherwise the raw format text is followed by ", ".
        /// </summary>
        private string GetVideoFormat(int streamIndex)
        {
            return MediaInfo.VideoStreams[streamIndex].Format != null &&
                    !MediaInfo.VideoStreams[streamIndex].Format.Equals("")
                        ? MediaInfo.VideoStreams[streamIndex].Format + ", "
                        : "";
        }

        private string GetVideoProfile(int streamIndex)
        {
            return MediaInfo.VideoStreams[streamIndex].FormatProfile != null
                    && !MediaInfo.VideoStreams[streamIndex].FormatProfile.Equals("")
                    && MediaInfo.VideoStreams[streamIndex].FormatLevel != null
                    && !MediaInfo.VideoStreams[streamIndex].FormatLevel.Equals("")
                    && MediaInfo.VideoStreams[streamIndex].FormatTier != null
                    && !MediaInfo.VideoStreams[streamIndex].FormatTier.Equals("")
                        ? @" (" + MediaInfo.VideoStreams[streamIndex].FormatProfile + "@L" +
                                MediaInfo.VideoStreams[streamIndex].FormatLevel + "@" +
                                MediaInfo.VideoStreams[streamIndex].FormatTier + "), "
                        : "";
        }

        /// <summary>
        /// Only exactly 0 is skipped; any other value goes to Utilities.FormatSize.
        /// </summary>
        private string GetVideoStreamSize(int streamIndex)
        {
            return MediaInfo.VideoStreams[streamIndex].StreamSize == 0
                        ? ""
                        : Utilities.FormatSize(MediaInfo.VideoStreams[streamIndex].StreamSize) + ", ";
        }

        /// <summary>
        /// Gets the audio streams string
        /// </summary>
        /// <returns>concatenated string with all audio stream information</returns>
        public string GetAudioString()
        {
            // Follows the same pattern as GetVideoString, plus an optional title placed on its own
            // line after the technical fields.
            var output = new StringBuilder();

            for (var i = 0; i < MediaInfo.AudioStreams.Count; i++)
            {
                output.Append($@"Audio {(i + 1)}: ");

                output.Append(GetAudioLanguageEnglishName(i));

                output.Append(GetAudioBitrate(i));

                output.Append(GetAudioSamplingRate(i));

                output.Append(GetAudioNumberOfChannels(i));

                output.Append(GetAudioFormat(i));

                output.Append(GetAudioStreamSize(i));

                // This first trim removes the comma after the last technical field, so that line
                // does not end in ", " once the title line follows.
                output = new StringBuilder(RemoveLastComma(output.ToString()));

                output.Append(GetAudioTitle(i));
                // The second trim removes the title's own trailing ", ". When there is no title,
                // it runs again on the already trimmed text.
                output = new StringBuilder(RemoveLastComma(output.ToString()));

                output.Append(Environment.NewLine + Environment.NewLine);
            }

            return output.ToString();
        }

        private string GetAudioLanguageEnglishName(int streamIndex)
        {
            // Same culture lookup as for video.
            return string.IsNullOrEmpty(MediaInfo.AudioStreams[streamIndex].Language)
                        ? ""
                        : GetLanguageEnglishName(MediaInfo.AudioStreams[streamIndex].Language);
        }

        private string GetAudioBitrate(int streamIndex)
        {
            return MediaInfo.AudioStreams[streamIndex].BitRate <= 0
                        ? ""
                        : $@"{MediaInfo.AudioStreams[streamIndex].BitRate / 1000} kb/s, ";
        }

        private string GetAudioSamplingRate(int streamIndex)
        {
            // Decimal division keeps fractions: 44100 gives "44.1 kHz" and 48000 gives "48 kHz".
            // The decimal separator follows the current culture.
            return MediaInfo.AudioStreams[streamIndex].SamplingRate <= 0
                        ? ""
                        : $@"{MediaInfo.AudioStreams[streamIndex].SamplingRate / 1000} kHz, ";
        }

        private string GetAudioNumberOfChannels(int streamIndex)
        {
            // For example, 6 gives "6 channel(s), "; a zero or negative count is omitted.
            return MediaInfo.AudioStreams[streamIndex].Channels <= 0
                        ? ""
                        : $@"{MediaInfo.AudioStreams[streamIndex].Channels} channel(s), ";
        }

        private string GetAudioFormat(int streamIndex)
        {
            return MediaInfo.AudioStreams[streamIndex].Format != null && !MediaInfo.AudioStreams[streamIndex].Format.Equals("")
                        ? MediaInfo.AudioStreams[streamIndex].Format + ", "
                        : "";
        }

        private string GetAudioStreamSize(int streamIndex)
        {
            // A size of exactly 0 adds nothing; any other value goes to Utilities.FormatSize.
            return MediaInfo.AudioStreams[streamIndex].StreamSize != 0
                        ? Utilities.FormatSize(MediaInfo.AudioStreams[streamIndex].StreamSize) + ", "
                        : "";
        }

        private string GetAudioTitle(int streamIndex)
        {
            // Starts with a line break so the title sits on a new line under the stream's fields,
            // for example "Title: Commentary" once the final comma is trimmed.
            return MediaInfo.AudioStreams[streamIndex].Title != null && !MediaInfo.AudioStreams[streamIndex].Title.Equals("")
                        ? Environment.NewLine + "Title: " + MediaInfo.AudioStreams[streamIndex].Title + ", "
                        : "";
        }

        /// <summary>
        /// Gets the subtitle streams string
        /// </summary>
        /// <returns>concatenated string with all subtitle stream information</returns>
        public string GetSubtitleString()
        {
            // Subtitle streams show only language, format and size, each trimmed and followed by a
            // blank line as for video.
            var output = new StringBuilder();

            for (var i = 0; i < MediaInfo.SubtitleStreams.Count; i++)
            {
                output.Append($@"Subtitle {(i + 1)}: ");

                output.Append(GetSubtitleLanguageEnglishName(i));

                output.Append(GetSubtitleFormat(i));

                output.Append(GetSubtitleStreamSize(i));

                output = new StringBuilder(RemoveLastComma(output.ToString()));

                output.Append(Environment.NewLine + Environment.NewLine);
            }

            return output.ToString();
        }

        private string GetSubtitleLanguageEnglishName(int streamIndex)
        {
            // Same culture lookup as for video.
            return MediaInfo.SubtitleStreams[streamIndex].Language != null &&
                    !MediaInfo.SubtitleStreams[streamIndex].Language.Equals("")
                        ? GetLanguageEnglishName(MediaInfo.SubtitleStreams[streamIndex].Language)
                        : "";
        }

        private string GetSubtitleFormat(int streamIndex)
        {
            return MediaInfo.SubtitleStreams[streamIndex].Format != null && !MediaInfo.SubtitleStreams[streamIndex].Format.Equals("")
                        ? MediaInfo.SubtitleStreams[streamIndex].Format + ", "
                        : "";
        }

        private string GetSubtitleStreamSize(int streamIndex)
        {
            return MediaInfo.SubtitleStreams[streamIndex].StreamSize == 0
                        ? ""
                        : Utilities.FormatSize(MediaInfo.SubtitleStreams[streamIndex].StreamSize) + ", ";
        }

        private static string GetLanguageEnglishName(string language)
        {
            // CultureInfo throws CultureNotFoundException when the language code is not a culture
            // name it knows, such as "mul" for several languages; such a code is shown as it is.
            try
            {
                // For example, "de" gives "German, ".
                return new CultureInfo(language).EnglishName + ", ";
            }
            catch (CultureNotFoundException)
            {
                return language + ", ";
            }
        }

        /// <summary>
        /// Removes ", " only when it is the last two characters: "a, b, " becomes "a, b", while "a,
        /// b" and "Video 1: " come back unchanged.
        /// </summary>
        private static string RemoveLastComma(string output)
        {
            var index = output.LastIndexOf(", ", StringComparison.Ordinal);
            // LastIndexOf finds the final occurrence, and the position check leaves alone any
            // comma inside a value or between earlier fields.
            if (index != -1 && index == output.Length - 2)
                output = output.Remove(index);
            return output;
        }
    }
}
