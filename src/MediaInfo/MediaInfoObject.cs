/*
 * Holds one input file and turns the stream data parsed from it into a readable multi-line
 * summary. GetMediaInfo creates the wrapper on first use and caches it in MediaInfo. The summary
 * methods read MediaInfo directly, so it must be set first, either through GetMediaInfo or through
 * the setter. GetFullMediaInfoString joins the video, audio and subtitle sections. Each section is
 * built from per-field helpers that return either a fragment ending in ", " or an empty string.
 * RemoveLastComma trims the final separator of each stream's line, and each stream block ends with
 * a blank line.
 */
using System;
using System.Globalization;
using System.IO;

namespace RenbeTix.MediaInfo
{
    public class MediaInfoObject
    {
        /// <summary>
        /// Recomputed on every access from FilePath by building a new FileInfo, so a null FilePath
        /// makes this getter throw.
        /// </summary>
        public string FileName => new FileInfo(FilePath).Name;

        public string FilePath { get; set; }

        public MediaInfoWrapper MediaInfo { get; set; }

        public NvEncCArguments Args { get; set; }

        public MediaInfoObject(string filePath)
        {
            FilePath = filePath;
        }

        public MediaInfoWrapper GetMediaInfo()
        {
            // The first call runs the external tool through MediaInfoWrapper, and later calls
            // return the cached instance. A file that changes on disk is therefore not read again
            // until MediaInfo is set back to null.
            return MediaInfo ?? (MediaInfo = new MediaInfoWrapper(FilePath));
        }

        public string GetFullMediaInfoString()
        {
            // Sections are appended in a fixed order: video, then audio, then subtitles. A kind of
            // stream that the file lacks adds nothing.
            return GetVideoString() + GetAudioString() + GetSubtitleString();
        }

        public string GetVideoString()
        {
            string output = string.Empty;
            // Streams are numbered from 1 for display. Take a stream with language "en", bit rate
            // 5000000 and size 1920 by 1080. Its line reads "Video 1: English, 5000 kb/s,
            // 1920*1080, " before the trailing comma is removed.
            for (int i = 0; i < MediaInfo.VideoStreams.Count; i++)
            {
                output += $"Video {i + 1}: ";
                output += GetVideoLanguageEnglishName(i);
                output += GetVideoBitrate(i);
                output += GetVideoWidthAndHeight(i);
                output += GetVideoFrameRate(i);
                output += GetVideoFormat(i);
                output += GetVideoProfile(i);
                output += GetVideoStreamSize(i);
                // Only the final ", " of the whole accumulated text is removed. Earlier streams
                // were trimmed already and end in newlines, so they are not touched.
                output = RemoveLastComma(output);
                output += Environment.NewLine + Environment.NewLine;
            }
            return output;
        }

        private string GetVideoLanguageEnglishName(int streamIndex)
        {
            if (MediaInfo.VideoStreams[streamIndex].Language != null && !MediaInfo.VideoStreams[streamIndex].Language.Equals(""))
            {
                return GetLanguageEnglishName(MediaInfo.VideoStreams[streamIndex].Language);
            }
            return "";
        }

        private string GetVideoBitrate(int streamIndex)
        {
            if (MediaInfo.VideoStreams[streamIndex].BitRate <= 0)
            {
                return "";
            }
            // The division is integer division by 1000, so 4999999 prints as 4999 kb/s and is not
            // rounded.
            return $"{MediaInfo.VideoStreams[streamIndex].BitRate / 1000} kb/s, ";
        }

        private string GetVideoWidthAndHeight(int streamIndex)
        {
            // Both dimensions must be non-zero; a stream that reports only one of them is shown
            // without a size.
            if (MediaInfo.VideoStreams[streamIndex].Width != 0 && MediaInfo.VideoStreams[streamIndex].Height != 0)
            {
                return $"{MediaInfo.VideoStreams[streamIndex].Width}*{MediaInfo.VideoStreams[streamIndex].Height}, ";
            }
            return "";
        }

        private string GetVideoFrameRate(int streamIndex)
        {
            // Zero is the default when no FrameRate tag was parsed, so here it means the rate was
            // not reported.
            if (MediaInfo.VideoStreams[streamIndex].FrameRate == 0)
            {
                return "";
            }
            return MediaInfo.VideoStreams[streamIndex].FrameRate + " fps, ";
        }

        private string GetVideoFormat(int streamIndex)
        {
            if (MediaInfo.VideoStreams[streamIndex].Format != null && !MediaInfo.VideoStreams[streamIndex].Format.Equals(""))
            {
                return MediaInfo.VideoStreams[streamIndex].Format + ", ";
            }
            return "";
        }

        private string GetVideoProfile(int streamIndex)
        {
            if (MediaInfo.VideoStreams[streamIndex].FormatProfile != null && !MediaInfo.VideoStreams[streamIndex].FormatProfile.Equals("") && MediaInfo.VideoStreams[streamIndex].FormatLevel != null && !MediaInfo.VideoStreams[streamIndex].FormatLevel.Equals("") && MediaInfo.VideoStreams[streamIndex].FormatTier != null && !MediaInfo.VideoStreams[streamIndex].FormatTier.Equals(""))
            {
                return " (" + MediaInfo.VideoStreams[streamIndex].FormatProfile + "@L" + MediaInfo.VideoStreams[streamIndex].FormatLevel + "@" + MediaInfo.VideoStreams[streamIndex].FormatTier + "), ";
            }
            return "";
        }

        private string GetVideoStreamSize(int streamIndex)
        {
            if (MediaInfo.VideoStreams[streamIndex].StreamSize == 0)
            {
                return "";
            }
            // Formatting is left to Utilities.FormatSize; zero means that no StreamSize tag was
            // read.
            return Utilities.FormatSize(MediaInfo.VideoStreams[streamIndex].StreamSize) + ", ";
        }

        public string GetAudioString()
        {
            string output = string.Empty;
            for (int i = 0; i < MediaInfo.AudioStreams.Count; i++)
            {
                output += $"Audio {i + 1}: ";
                output += GetAudioLanguageEnglishName(i);
                output += GetAudioBitrate(i);
                output += GetAudioSamplingRate(i);
                output += GetAudioNumberOfChannels(i);
                output += GetAudioFormat(i);
                output += GetAudioStreamSize(i);
                // The comma is removed before the title so that the field line ends cleanly. It is
                // removed again after the title so that the title line also ends cleanly.
                output = RemoveLastComma(output);
                output += GetAudioTitle(i);
                output = RemoveLastComma(output);
                output += Environment.NewLine + Environment.NewLine;
            }
            return output;
        }

        private string GetAudioLanguageEnglishName(int streamIndex)
        {
            if (!string.IsNullOrEmpty(MediaInfo.AudioStreams[streamIndex].Language))
            {
                return GetLanguageEnglishName(MediaInfo.AudioStreams[streamIndex].Language);
            }
            return "";
        }

        private string GetAudioBitrate(int streamIndex)
        {
            if (MediaInfo.AudioStreams[streamIndex].BitRate <= 0)
            {
                return "";
            }
            return $"{MediaInfo.AudioStreams[streamIndex].BitRate/1000} kb/s, ";
        }

        private string GetAudioSamplingRate(int streamIndex)
        {
            if (MediaInfo.AudioStreams[streamIndex].SamplingRate <= 0)
            {
                return "";
            }
            // SamplingRate is a decimal, so the division keeps the fraction: 44100 prints as 44.1
            // kHz and 48000 prints as 48 kHz.
            return $"{MediaInfo.AudioStreams[streamIndex].SamplingRate / 1000} kHz, ";
        }

        private string GetAudioNumberOfChannels(int streamIndex)
        {
            if (MediaInfo.AudioStreams[streamIndex].Channels <= 0)
            {
                return "";
            }
            return $"{MediaInfo.AudioStreams[streamIndex].Channels} channel(s), ";
        }


        private string GetAudioFormat(int streamIndex)
        {
            if (MediaInfo.AudioStreams[streamIndex].Format != null && !MediaInfo.AudioStreams[streamIndex].Format.Equals(""))
            {
                return MediaInfo.AudioStreams[streamIndex].Format + ", ";
            }
            return "";
        }

        private string GetAudioStreamSize(int streamIndex)
        {
            if (MediaInfo.AudioStreams[streamIndex].StreamSize != 0)
            {
                return Utilities.FormatSize(MediaInfo.AudioStreams[streamIndex].StreamSize) + ", ";
            }
            return "";
        }

        private string GetAudioTitle(int streamIndex)
        {
            if (MediaInfo.AudioStreams[streamIndex].Title != null && !MediaInfo.AudioStreams[streamIndex].Title.Equals(""))
            {
                // The leading newline moves the title below the stream's field line. For example,
                // "Audio 1: English, 640 kb/s" is followed by "Title: Surround" on the next line.
                return Environment.NewLine + "Title: " + MediaInfo.AudioStreams[streamIndex].Title + ", ";
            }
            return "";
        }

        public string GetSubtitleString()
        {
            string output = string.Empty;
            for (int i = 0; i < MediaInfo.SubtitleStreams.Count; i++)
            {
                // Subtitle lines show only language, format and size, in that order.
                output += $"Subtitle {i + 1}: ";
                output += GetSubtitleLanguageEnglishName(i);
                output += GetSubtitleFormat(i);
                output += GetSubtitleStreamSize(i);
                output = RemoveLastComma(output);
                output += Environment.NewLine + Environment.NewLine;
            }
            return output;
        }

        private string GetSubtitleLanguageEnglishName(int streamIndex)
        {
            if (MediaInfo.SubtitleStreams[streamIndex].Language != null && !MediaInfo.SubtitleStreams[streamIndex].Language.Equals(""))
            {
                return GetLanguageEnglishName(MediaInfo.SubtitleStreams[streamIndex].Language);
            }
            return "";
        }

        private string GetSubtitleFormat(int streamIndex)
        {
            if (MediaInfo.SubtitleStreams[streamIndex].Format != null && !MediaInfo.SubtitleStreams[streamIndex].Format.Equals(""))
            {
                return MediaInfo.SubtitleStreams[streamIndex].Format + ", ";
            }
            return "";
        }

        private string GetSubtitleStreamSize(int streamIndex)
        {
            if (MediaInfo.SubtitleStreams[streamIndex].StreamSize == 0)
            {
                return "";
            }
            return Utilities.FormatSize(MediaInfo.SubtitleStreams[streamIndex].StreamSize) + ", ";
        }

        /// <summary>
        /// The language text is passed to CultureInfo as a culture name. A code that it does not
        /// recognise, such as "mul" for several languages, is shown as it is.
        /// </summary>
        private static string GetLanguageEnglishName(string language)
        {
            try
            {
                // CultureInfo accepts both short codes and full culture names, so "en" gives
                // "English" and "en-US" gives "English (United States)". Every caller filters out
                // null and empty text before it calls here.
                return new CultureInfo(language).EnglishName + ", ";
            }
            catch (CultureNotFoundException)
            {
                return language + ", ";
            }
        }

        private static string RemoveLastComma(string output)
        {
            // The text must end with ", ". In that case LastIndexOf finds that final pair and
            // Remove cuts from there to the end, so "Audio 1: AAC, " becomes "Audio 1: AAC". A
            // header with no fields, such as "Video 1: ", comes back unchanged.
            if (output.EndsWith(", ", System.StringComparison.Ordinal))
            {
                output = output.Remove(output.LastIndexOf(", ", System.StringComparison.Ordinal));
            }
            return output;
        }
    }
}
