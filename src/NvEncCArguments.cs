/*
 * Turns encoding settings held in properties into one command-line argument string for an external
 * video encoder. A caller fills the properties, then calls BuildArgumentsString, which lowercases
 * several settings, checks that the input file exists and concatenates the private Process
 * methods' results in a fixed order, each giving either nothing or options ending in one space. It
 * then appends the quoted input path, resolves or creates the output folder, and chooses an output
 * name that avoids existing files by adding a numbered suffix. Several Process methods read state
 * set earlier in the same call: BatchConvert, the lowercased values, and AudioCodec after
 * ProcessAudioCodec may rewrite it.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using RenbeTix.MediaInfo;

namespace RenbeTix
{
    public class NvEncCArguments
    {
        /// <summary>
        /// Copied from the batchConvert argument on each BuildArgumentsString call; it only changes
        /// which audio tracks ProcessAudioBitrate writes.
        /// </summary>
        protected bool BatchConvert;
        private string _videoResolution;
        private string _audioCodec;

        public MediaInfoWrapper MediaInfo { get; set; }
        public string InputFile { get; set; }
        public string OutputFile { get; set; }
        public string Container { get; set; }
        public string VideoCodec { get; set; }
        public string VideoProfile { get; set; }
        public string VideoResolution
        {
            get => _videoResolution;
            set
            {
                // Keeps only the first run of non-whitespace characters, lowercased, so "1080p
                // (Full HD)" becomes "1080p". A value that is empty or starts with whitespace does
                // not match and leaves the previous value in place; a null value throws in
                // ToLower.
                Match match = Regex.Match(value.ToLower(), @"(^\S+)");
                if (match.Success)
                    _videoResolution = match.Groups[1].Value;
            }
        }
        /// <summary>
        /// Width and height are read only for the custom resolution.
        /// </summary>
        public decimal VideoWidth { get; set; }
        public decimal VideoHeight { get; set; }
        public string VideoAspectResolution { get; set; }
        public string VideoFramerate { get; set; }
        public string VideoBitdepth { get; set; }
        public string VideoTier { get; set; }
        public string VideoLevel { get; set; }
        public string VideoMetadata { get; set; }
        public string VideoQuality { get; set; }
        public string VideoBitrateMode { get; set; }
        public int VideoBitrate { get; set; }
        public int VideoMaxBitrate { get; set; }
        public string VideoMultiPass { get; set; }
        public string AudioCodec
        {
            get => _audioCodec;
            set
            {
                // Same first-token rule as VideoResolution, e.g. "AAC LC" becomes "aac"; the audio
                // methods compare against this lowercased token.
                Match match = Regex.Match(value.ToLower(), @"(^\S+)");
                if (match.Success)
                    _audioCodec = match.Groups[1].Value;
            }
        }

        public string AudioBitrate { get; set; }
        public string AudioChannels { get; set; }
        public string AudioMetadata { get; set; }
        public decimal AudioVolume { get; set; }
        /// <summary>
        /// Audio track numbers, written as they are with no offset by the codec, bitrate (outside
        /// batch mode), channel and metadata options.
        /// </summary>
        public List<int> SelectedAudio { get; set; }
        public bool ChaptersCopy { get; set; }
        public string ChaptersFile { get; set; }
        public bool ChapterNoTrim { get; set; }
        public bool KeyOnChapters { get; set; }
        public bool SubtitlesCopy { get; set; }
        public string SubtitleMetadata { get; set; }
        /// <summary>
        /// Held zero-based: ProcessSubtitles and ProcessSubtitleMetadata add one to each index
        /// before writing it.
        /// </summary>
        public List<int> SelectedSubtitles { get; set; }
        public string Colormatrix { get; set; }
        public string Transfer { get; set; }
        public string Lookahead { get; set; }
        public string Colorprim { get; set; }
        public string Chromaloc { get; set; }
        public string Interlace { get; set; }

        /// <summary>
        /// Its GetCommandArgument result is appended last among the options; it must be set, since
        /// ProcessColorSpace calls it without a null check.
        /// </summary>
        public Vpp_Colorspace.VppColorspace VppColorspace { get; set; }

        /// <summary>
        /// Container, AudioCodec, VideoResolution and VideoFramerate must be non-null because they
        /// are lowercased first; the lowercased values stay in the properties even when the call
        /// then returns an empty string because the input file is missing.
        /// </summary>
        public string BuildArgumentsString(string outputFolder, bool batchConvert)
        {
            BatchConvert = batchConvert;
            Container = Container.ToLower();
            AudioCodec = AudioCodec.ToLower();
            VideoResolution = VideoResolution.ToLower();
            VideoFramerate = VideoFramerate.ToLower();

            string cmdString = "";

            if (System.IO.File.Exists(InputFile) == false)
                return string.Empty;

            var inputFileInfo = new System.IO.FileInfo(InputFile);
            
            // The order matters beyond layout: ProcessAudioCodec may rewrite AudioCodec from mp3
            // to libmp3lame before ProcessAudioBitrate and ProcessAudioVolume read it. Because
            // every piece ends in a space or is empty, the pieces join without extra separators.
            cmdString = cmdString
                                        + ProcessVideoCodec()
                                        + ProcessVideoProfile()
                                        + ProcessVideoResolution()
                                        + ProcessVideoFramerate()
                                        + ProcessOutputDepth()
                                        + ProcessTier()                                        
                                        + ProcessVideoLevel()
                                        + ProcessVideoMetadata()
                                        + ProcessVideoQuality()
                                        + ProcessVideoBitrate()
                                        + ProcessVideoMaxBitrate()
                                        + ProcessVideoMultiPass()
                                        + ProcessAudioCodec()
                                        + ProcessAudioBitrate()
                                        + ProcessAudioChannels()
                                        + ProcessAudioMetadata()
                                        + ProcessAudioVolume()
                                        
                                        + ProcessChapters()
                                        + ProcessSubtitles()
                                        + ProcessSubtitleMetadata()

                                        + ProcessColormatrix()
                                        + ProcessTransfer()
                                        + ProcessLookahead()
                                        + ProcessColorprim()
                                        + ProcessChromaloc()
                                        + ProcessInterlace()
                                        + ProcessColorSpace();

            // Quoting keeps spaces in the path intact; all options precede -i, and -o comes last.
            cmdString = cmdString + "-i \"" + InputFile + "\" ";

            // An empty outputFolder falls back to the input file's directory; a null result makes
            // the whole call return an empty string, the same result as a missing input file.
            outputFolder = GetOutputFolder(outputFolder);
            if (outputFolder == null)
                return string.Empty;

            // Sets OutputFile as a side effect, to a bare file name, which is then joined to the
            // folder with a backslash.
            GetOutputFilenameWithNumbering(outputFolder, inputFileInfo);
            cmdString = cmdString + "-o \"" + outputFolder + "\\" + OutputFile + "\"";

            return cmdString;
        }

        /// <summary>
        /// Returns a given folder unchanged, creating it first if it does not exist; otherwise
        /// returns the input file's directory from Path.GetDirectoryName. Directory.CreateDirectory
        /// throws on invalid paths or denied access, and that exception leaves
        /// BuildArgumentsString.
        /// </summary>
        private string GetOutputFolder(string outputFolder)
        {
            if (string.IsNullOrEmpty(outputFolder))
                outputFolder = System.IO.Path.GetDirectoryName(InputFile);
            else if (System.IO.Directory.Exists(outputFolder) == false)
                System.IO.Directory.CreateDirectory(outputFolder);
            return outputFolder;
        }

        /// <summary>
        /// Overwrites OutputFile with the input name without its extension plus the lowercased
        /// Container. If that name is free in outputFolder it is used as is; otherwise the first
        /// free index from 1 upward is inserted. Example: input "clip.mkv", Container "mkv", output
        /// into the input's own folder: "clip.mkv" exists because it is the input, so "clip
        /// (1).mkv" is used if absent, or "clip (2).mkv" if that exists too.
        /// </summary>
        private void GetOutputFilenameWithNumbering(string outputFolder, System.IO.FileSystemInfo inputFileInfo)
        {
            int index = 0;

            // This first value is a full path used only for the existence check; it is replaced
            // below by the bare name.
            OutputFile = System.IO.Path.Combine(outputFolder, System.IO.Path.GetFileNameWithoutExtension(inputFileInfo.Name) + "." + Container);
            if (System.IO.File.Exists(OutputFile))
            {
                index = 1;
                while (System.IO.File.Exists(System.IO.Path.Combine(outputFolder, System.IO.Path.GetFileNameWithoutExtension(inputFileInfo.Name) + " (" + index + ")." + Container)))
                    index++;
            }
            if (index == 0)
                OutputFile = System.IO.Path.GetFileNameWithoutExtension(inputFileInfo.Name) + "." + Container;
            else
                OutputFile = System.IO.Path.GetFileNameWithoutExtension(inputFileInfo.Name) + " (" + index + ")." + Container;
        }


        private string ProcessColorSpace()
        {         
            return VppColorspace.GetCommandArgument();
        }

        /// <summary>
        /// Always written; only this output is lowercased, the VideoCodec property keeps its case,
        /// so ProcessTier and ProcessVideoLevel compare it ignoring case.
        /// </summary>
        private string ProcessVideoCodec()
        {
            return "--codec " + VideoCodec.ToLower() + " ";
        }

        private string ProcessVideoMultiPass()
        {
            // Matches the exact, case-sensitive display text, since VideoMultiPass is not
            // lowercased; any other value, including null, writes no multipass option.
            switch (this.VideoMultiPass)
            {
                case "2-pass quarter":
                    return "--multipass 2pass-quarter ";

                case "2-pass full":
                    return "--multipass 2pass-full ";

                default:
                    return string.Empty;
            }
        }
        
        private string ProcessAudioCodec()
        {
            // This rewrites the property, so later methods in the same call, and any later call,
            // see libmp3lame instead of mp3.
            if (AudioCodec == "mp3")
                AudioCodec = "libmp3lame";

            string cmdAudioCodec = string.Empty;
            // A null track list writes no codec option here, but ProcessAudioBitrate,
            // ProcessAudioChannels and ProcessAudioMetadata iterate SelectedAudio directly and
            // need it non-null when they reach their loops.
            if (SelectedAudio == null)
                return cmdAudioCodec;

            // With copy and tracks [1, 3] the result is "--audio-copy 1,3 "; copy with an empty
            // list writes nothing.
            if (AudioCodec.Equals("copy"))
            {
                if (SelectedAudio.Count > 0)
                {
                    cmdAudioCodec = "--audio-copy ";
                    List<string> trackNumbers = new List<string>();
                    foreach (int j in SelectedAudio)
                    {
                        trackNumbers.Add(j.ToString());
                    }
                    cmdAudioCodec = cmdAudioCodec + string.Join(",", trackNumbers) + " ";
                }
            }
            else
            {
                List<string> codecOptions = new List<string>();
                // One option per track, e.g. tracks [1, 2] with aac give "--audio-codec 1?aac
                // --audio-codec 2?aac "; an empty list yields a single space.
                foreach(int j in SelectedAudio)
                {
                    codecOptions.Add("--audio-codec " + j.ToString() + "?" + AudioCodec);
                }         
                cmdAudioCodec = cmdAudioCodec+ string.Join(" ", codecOptions) + " ";
            }
            return cmdAudioCodec;
        }


        private string ProcessAudioBitrate()
        {
            //Don't add anything for copy
            if (AudioCodec.Equals("copy"))
                return string.Empty;

            // Outside batch mode the selected track numbers are used, e.g. [2] with bitrate "192"
            // gives "--audio-bitrate 2?192 ".
            if (BatchConvert == false)
            {
                List <string> audioBitrateList = new List<string>();
                foreach (int j in SelectedAudio)
                {
                    audioBitrateList.Add("--audio-bitrate " + j.ToString() + "?" + AudioBitrate);
                }
                return string.Join(" ", audioBitrateList) + " ";
            }
            else
            {
                // Batch mode ignores SelectedAudio and walks MediaInfo.AudioStreams, which must
                // then be set. index is each stream's 1-based position and advances for every
                // stream, but only streams tagged sv, en or with no language are written. Example:
                // streams tagged en, de and empty give "--audio-bitrate 1?192 --audio-bitrate
                // 3?192 ".
                int index = 1;
                var builder = new StringBuilder();
                foreach(Audio audioStream in MediaInfo.AudioStreams)
                {
                    if(audioStream.Language == "sv" || audioStream.Language == "en" || string.IsNullOrEmpty(audioStream.Language))
                    {
                        builder.Append($"--audio-bitrate {index}?{AudioBitrate} ");
                    } 
                    index++;
                }
                return builder.ToString();
            }            
        }

        private string ProcessAudioVolume()
        {
            //if audiovolume is 0 no change is needed
            //volume only applies to audio but not to copy
            
            if (!this.AudioVolume.Equals(decimal.Zero) && !this.AudioCodec.Equals("copy", System.StringComparison.OrdinalIgnoreCase))
            {
                // InvariantCulture prints the decimal with a period and keeps its scale, so 1.5m
                // gives "volume=1.5" and 1.50m gives "volume=1.50".
                return "--audio-filter volume=" + this.AudioVolume.ToString(CultureInfo.InvariantCulture).Replace(",", ".") + " ";
            }
            return string.Empty;
        }


        private string ProcessVideoFramerate()
        {
            // VideoFramerate was lowercased in BuildArgumentsString, so "Keep Original" also
            // matches; any other text, e.g. "25", becomes "--fps 25 ".
            return VideoFramerate.Equals("keep original") ? string.Empty : "--fps " + this.VideoFramerate + " ";
        }

        
        private string ProcessChapters()
        {
            // Copying chapters takes precedence: the chapter file, no-trim and key-on-chapter
            // settings are all ignored when ChaptersCopy is set.
            if (ChaptersCopy)
                return "--chapter-copy ";

            StringBuilder cmd = new StringBuilder();

            // With no chapter file chosen, no --chapter option is written.
            if (!string.IsNullOrEmpty(ChaptersFile))
                cmd.Append("--chapter \"").Append(ChaptersFile).Append("\" ");
            // The remaining settings combine freely, e.g. chapter file c.txt with KeyOnChapters
            // gives --chapter "c.txt" --key-on-chapter followed by a space.
            if (ChapterNoTrim)
                cmd.Append("--chapter-no-trim ");
            if (KeyOnChapters)
                cmd.Append("--key-on-chapter ");

            return cmd.ToString();
        }

        private string ProcessSubtitles()
        {
            if (!this.SubtitlesCopy)
            {
                return string.Empty;
            }

            // Both checks must pass before the loop, because the trailing-comma removal below
            // assumes at least one index was appended.
            if (this.SelectedSubtitles == null || this.SelectedSubtitles.Count == 0)
            {
                return string.Empty;
            }
            
            StringBuilder sb = new StringBuilder("--sub-copy ");
            
            // Zero-based indices [0, 2] become "--sub-copy 1,3 " once the final comma is removed
            // and a space added.
            foreach (int i in this.SelectedSubtitles)
            {
                sb.Append($"{i + 1},");
            }

            return sb.ToString().Remove(sb.Length-1,1) + " ";
        }

        
        /// <summary>
        /// Presets set only the width and pass -2 as the height value; since VideoResolution holds
        /// a lowercased first token, any unlisted value, such as "keep", writes no option.
        /// </summary>
        private string ProcessVideoResolution()
        {
            switch (this.VideoResolution)
            {
                case "480p":
                    return "--output-res 640x-2 ";

                case "576p":
                    return "--output-res 720x-2 ";

                case "720p":
                    return "--output-res 1280x-2 ";

                case "1080p":
                    return "--output-res 1920x-2 ";

                case "2160p":
                    return "--output-res 3840x-2 ";

                case "4320p":
                    return "--output-res 7680x-2 ";

                case "custom":
                    string cmdCustomResolution = "--output-res ";

                    // decimal.ToString uses the current culture; whole values print without a
                    // separator, so 1280 and 720 give "1280x720".
                    cmdCustomResolution = cmdCustomResolution + this.VideoWidth.ToString() + "x" + this.VideoHeight.ToString();

                    // Read, and required non-null, only in the custom case; values other than
                    // increase or decrease add no aspect setting.
                    switch (this.VideoAspectResolution.ToLower())
                    {                        
                        case "increase":
                            cmdCustomResolution += ",preserve_aspect_ratio=increase";
                            break;

                        case "decrease":
                            cmdCustomResolution += ",preserve_aspect_ratio=decrease";
                            break;
                    }

                    return cmdCustomResolution + " ";

                default:
                    return string.Empty;
            }
        }



        /// <summary>
        /// An empty VideoQuality writes nothing; otherwise the value must be non-null and at least
        /// two characters long, or Substring throws, and a value such as "ab-xyz" gives "--preset
        /// ab ".
        /// </summary>
        private string ProcessVideoQuality()
        {
            //extract only first two lettters from quality    
            return this.VideoQuality == "" ? "" : "--preset " + this.VideoQuality.Substring(0, 2) + " "; 
        }
        
        private string ProcessOutputDepth()
        {
            // Always written, with VideoBitdepth inserted exactly as given.
            return "--output-depth " + this.VideoBitdepth + " ";
        }

        private string ProcessVideoBitrate()
        {
            // A zero bitrate writes nothing whatever the mode. Otherwise a mode starting with cbr,
            // ignoring case, gives "--cbr 5000 " for 5000 and any other mode gives "--vbr 5000 ";
            // VideoBitrateMode must be non-null when the bitrate is nonzero.
            if (this.VideoBitrate == 0)
            {
                return string.Empty;
            }
            else
                return this.VideoBitrateMode.ToLower().StartsWith("cbr", System.StringComparison.OrdinalIgnoreCase) ? $"--cbr {this.VideoBitrate} " : $"--vbr {this.VideoBitrate} ";

        }

        private string ProcessVideoMaxBitrate()
        {
            // Zero means no option; any other value, including a negative one, is written as is.
            return this.VideoMaxBitrate == 0 ? string.Empty : $"--max-bitrate {this.VideoMaxBitrate} ";
        }


        /// <summary>
        /// Colormatrix, Colorprim, Transfer, Chromaloc, Lookahead and Interlace share one rule:
        /// null or empty omits the option, any other text is passed through unchecked.
        /// </summary>
        private string ProcessColormatrix()
        {
            return string.IsNullOrEmpty(this.Colormatrix) ? string.Empty : "--colormatrix " + this.Colormatrix + " ";
        }

        private string ProcessColorprim()
        {
            return string.IsNullOrEmpty(this.Colorprim) ? string.Empty : "--colorprim " + this.Colorprim + " ";
        }

        private string ProcessTransfer()
        {
            return string.IsNullOrEmpty(this.Transfer) ? string.Empty : "--transfer " + this.Transfer + " ";
        }

        private string ProcessChromaloc()
        {
            return string.IsNullOrEmpty(this.Chromaloc) ? string.Empty : "--chromaloc " + this.Chromaloc + " ";
        }


        private string ProcessAudioChannels()
        {
            StringBuilder sb = new StringBuilder();

            // Written even when the audio codec is copy, one per selected track, e.g. track 1 with
            // "stereo" gives "--audio-stream 1?:stereo ".
            if (!string.IsNullOrEmpty(this.AudioChannels))
            {
                foreach (int i in this.SelectedAudio)
                {
                    sb.Append($"--audio-stream {i}?:{this.AudioChannels} ");
                }
            }
            return sb.ToString();
        }

        private string ProcessVideoMetadata()
        {
            string cmdVideoMetadataString = string.Empty;

            // Only the value copy, in any case, writes an option, and it always targets video
            // track 1; VideoMetadata must be non-null.
            if (this.VideoMetadata.Equals("copy", System.StringComparison.OrdinalIgnoreCase))
            {
                cmdVideoMetadataString += "--video-metadata 1?copy ";
            }

            return cmdVideoMetadataString;
        }

        private string ProcessAudioMetadata()
        {
            // Only clear, in any case, writes anything: one option per selected audio track with
            // no offset, unlike the subtitle indices.
            if (!this.AudioMetadata.Equals("clear", System.StringComparison.OrdinalIgnoreCase))
                return string.Empty;

            StringBuilder sb = new StringBuilder();
            foreach (int i in this.SelectedAudio)
            {
                sb.Append($"--audio-metadata {i}?clear ");
            }
            return sb.ToString();
        }

        private string ProcessSubtitleMetadata()
        {
            if (!this.SubtitleMetadata.Equals("clear", System.StringComparison.OrdinalIgnoreCase))
                return string.Empty;

            var sb = new StringBuilder();
            foreach (int i in this.SelectedSubtitles)
            {
                // Indices are written plus one, as for --sub-copy, since the encoder numbers
                // subtitle tracks from 1. This runs even when SubtitlesCopy is false, and it
                // needs a non-null SelectedSubtitles.
                sb.Append($"--sub-metadata {i + 1}?clear ");
            }
            return sb.ToString();
        }

        private string ProcessLookahead()
        {
            return string.IsNullOrEmpty(this.Lookahead) ? string.Empty : "--lookahead " + this.Lookahead + " ";
        }

        private string ProcessVideoProfile()
        {
            // Both the empty string and auto write no profile option; any other value is passed
            // through as given.
            return this.VideoProfile == "" || this.VideoProfile == "auto" ? "" : "--profile " + this.VideoProfile + " ";
        }

        private string ProcessTier()
        {                        
            // Written only for hevc or av1, ignoring case, with VideoTier inserted as given.
            return string.Equals(this.VideoCodec, "hevc", System.StringComparison.OrdinalIgnoreCase) ||
                string.Equals(VideoCodec, "av1", System.StringComparison.OrdinalIgnoreCase) ? "--tier " + this.VideoTier + " " : "";
        }

        private string ProcessVideoLevel()
        {
            // Unlike the tier, the level is written only for hevc, and only when VideoLevel is not
            // exactly "auto", which is compared case-sensitively.
            return string.Equals(VideoCodec, "hevc", System.StringComparison.OrdinalIgnoreCase) && VideoLevel != "auto" ? "--level " + this.VideoLevel + " " : "";
        }

        private string ProcessInterlace()
        {
            return string.IsNullOrEmpty(this.Interlace) ? "" : "--interlace " + this.Interlace + " ";
        }
    }
}
