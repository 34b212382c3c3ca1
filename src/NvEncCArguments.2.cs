using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using RenbeTix.MediaInfo;

namespace RenbeTix
{
    /// <summary>
    /// Turns the encoding choices into one encoder argument string. Every string property that is
    /// lowercased or compared with Equals must be non-null before BuildArgumentsString runs, or a
    /// NullReferenceException follows.
    /// </summary>
    public class NvEncCArguments
    {
        //a field for the batch file convert capabilites,
        //setted by the BuildArgumentsString method
        protected bool BatchConvert;

        public MediaInfoWrapper MediaInfo { get; set; }

        public string InputFile { get; set; }
        public string OutputFile { get; set; }
        public string Container { get; set; }
        public string VideoCodec { get; set; }
        public string AudioCodec { get; set; }
        public string AudioBitrate { get; set; }
        public decimal AudioVolume { get; set; }
        public string Fps { get; set; }
        public string Resolution { get; set; }
        public string Preset { get; set; }
        public string OutputDepth { get; set; }
        public bool CopyChapters { get; set; }
        public bool CopySubtitles { get; set; }
        public int Vbr { get; set; }
        public string Colormatrix { get; set; }
        public string Colorprim { get; set; }
        public string Transfer { get; set; }
        public string Chromaloc { get; set; }
        public string AudioChannels { get; set; }
        public List<int> SelectedSubtitles { get; set; }
        public List<int> SelectedAudio { get; set; }
        public string VideoMetadata { get; set; }
        public string AudioMetadata { get; set; }
        public string SubtitleMetadata { get; set; }
        public string Lookahead { get; set; }

        /// <summary>
        /// Returns an empty string when InputFile does not exist. Otherwise the options come first,
        /// then -i with the input, and -o with the output path last. As side effects it lowercases
        /// four properties, may rewrite AudioCodec, may create outputFolder and leaves OutputFile
        /// holding only the file name.
        /// </summary>
        public string BuildArgumentsString(string outputFolder, bool batchConvert)
        {
            //activate the batchFile Convert Capabilites
            BatchConvert = batchConvert;

            //put the most common parameters in lower-case, for possible checks
            Container = Container.ToLower();
            AudioCodec = AudioCodec.ToLower();
            // ProcessResolution matches only lowercase labels, so "1080P" works only because of
            // this step.
            Resolution = Resolution.ToLower();
            Fps = Fps.ToLower();

            //define the result String, is empty by default if
            //the input_file in not existing
            var result = "";

            //if original_file existing on the device
            //put all the video process in the result, with the
            //right parametters
            if (File.Exists(InputFile))
            {
                var fileInfo = new FileInfo(InputFile);

                result += ProcessVideoCodec();
                result += ProcessVideoMetadata();
                result += ProcessAudioCodec();
                result += ProcessAudioMetadata();
                result += ProcessAudioBitrate();
                result += ProcessAudioChannels();
                result += ProcessAudioVolume();
                result += ProcessFps();
                result += ProcessChapters();
                result += ProcessSubtitles();
                result += ProcessSubtitleMetadata();
                result += ProcessResolution();
                result += ProcessVbr();
                result += ProcessPreset();
                result += ProcessOutputDepth();
                result += ProcessColormatrix();
                result += ProcessColorprim();
                result += ProcessTransfer();
                result += ProcessChromaloc();
                result += ProcessLookahead();
                result += "-i \"" + InputFile + "\" ";

                //if the outputfolder wasn't selected
                //and is empty => put the file in the
                //same folder of the original_file
                if (string.IsNullOrEmpty(outputFolder))
                {
                    outputFolder = Path.GetDirectoryName(InputFile);
                }
                else if (!Directory.Exists(outputFolder))
                {
                    //if the folder is not existing,
                    //create it before put the file in it
                    Directory.CreateDirectory(outputFolder);
                }

                // Zero means the plain name is free; any other value is the number used in the
                // suffix.
                var i = 0;

                OutputFile = Path.Combine(outputFolder,
                    Path.GetFileNameWithoutExtension(fileInfo.Name) + "." + Container);

                //if the output file exist, change the filename
                //by the name itself, plus a ' (1)' at the end,
                //if there was another file with the same name,
                //incremet with another '(2)' or plus one based
                //on the next file present with the same file name
                if (File.Exists(OutputFile))
                {
                    // Numbering takes the first free number from 1 upward, not the highest taken
                    // plus one. With movie.mkv and movie (1).mkv present the result is movie
                    // (2).mkv; with movie.mkv and movie (2).mkv present it is movie (1).mkv.
                    i = 1;

                    while (File.Exists(
                            Path.Combine(outputFolder, Path.GetFileNameWithoutExtension(fileInfo.Name) + " (" + i +
                                                       ")." + Container)))
                    {
                        ++i;
                    }
                }

                // The full path from Path.Combine above is replaced here by a bare file name.
                if (i == 0)
                {
                    OutputFile = Path.GetFileNameWithoutExtension(fileInfo.Name) + "." + Container;
                }
                else
                {
                    OutputFile = Path.GetFileNameWithoutExtension(fileInfo.Name) + " (" + i + ")." + Container;
                }

                // Folder and name are joined with a literal backslash, not Path.Combine.
                result += "-o \"" + outputFolder + "\\" + OutputFile + "\"";
            }

            //return the final result string
            return result;
        }

        private string ProcessVideoCodec()
        {
            return "--codec " + VideoCodec + " ";
        }

        private string ProcessAudioCodec()
        {
            // This rewrites the AudioCodec property itself, so after a build the property reads
            // libmp3lame instead of mp3.
            if (AudioCodec == "mp3")
            {
                //replace the mp3 codec command
                //with the ffmpeg codec for it
                AudioCodec = "libmp3lame";
            }

            var result = "";

            //if the selectedaudio lis is null return it empty
            if (SelectedAudio == null)
            {
                return result;
            }

            // Copy mode emits one option listing every track. For example, [1, 3] gives
            // "--audio-copy 1,3 ".
            if (AudioCodec.Equals("copy"))
            {
                //copy the selected audio tracks
                result = "--audio-copy ";

                //copy the selected audio channels in an array
                var selection = new List<string>();
                foreach (var channel in SelectedAudio)
                {
                    selection.Add(channel.ToString());
                }

                //add the audio to the result string
                result += string.Join(",", selection) + " ";
            }
            else
            {
                // Otherwise each track gets its own option. [1, 2] with aac gives "--audio-codec
                // 1?aac --audio-codec 2?aac ", and an empty list yields a single space.
                var channelList = new List<string>();
                foreach (var channel in SelectedAudio)
                {
                    //select the auditory channels
                    channelList.Add("--audio-codec " + channel + "?" + AudioCodec);
                }

                result += string.Join(" ", channelList) + " ";
            }

            return result;
        }

        /// <summary>
        /// In single-file mode SelectedAudio must be non-null whenever the codec is not copy,
        /// because it is enumerated directly.
        /// </summary>
        private string ProcessAudioBitrate()
        {
            //reject the bitrate setting if the codec is copied
            if (!AudioCodec.Equals("copy"))
            {
                //if this is not a batch convert, set the
                //audio bitrate for every selected audio channel
                if (!BatchConvert)
                {
                    var bitrates = new List<string>();
                    foreach (var channel in SelectedAudio)
                    {
                        //setther a bitrate for the auditory channel
                        bitrates.Add("--audio-bitrate " + channel + "?" + AudioBitrate);
                    }

                    return string.Join(" ", bitrates) + " ";
                }

                //if this method is used as batchConverter
                //set the bitrate for the swedish, english
                //or untagged audio streams of the input file
                var channelNumber = 1;

                // Batch mode ignores SelectedAudio and needs MediaInfo to be set. Track numbers
                // are 1-based positions over all audio streams, and the counter advances on
                // skipped streams too. Streams de, en and untagged with AudioBitrate "192" give
                // "--audio-bitrate 2?192 --audio-bitrate 3?192 ". Language is matched
                // case-sensitively.
                var bitrateString = "";

                foreach (var channel in MediaInfo.AudioStreams)
                {
                    if (channel.Language == "sv" ||
                        channel.Language == "en" ||
                        string.IsNullOrEmpty(channel.Language))
                    {
                        //Setther a bitrate for the auditory channel
                        bitrateString += "--audio-bitrate " + channelNumber + "?" + AudioBitrate + " ";
                    }

                    ++channelNumber;
                }

                return bitrateString;
            }

            return string.Empty;
        }

        private string ProcessAudioVolume()
        {
            // A volume of zero means no filter, not silence. The invariant culture keeps a decimal
            // point, so 1.5 becomes "--audio-filter volume=1.5 " under any system locale.
            var result = "";

            //if there is an ammount of audio volume setted to the whole
            //file and the codec isn't copied => set the audio volume
            if (!AudioVolume.Equals(0) && !AudioCodec.ToLower().Equals("copy"))
            {
                //setther a global audio volume, effettive for
                //the hole input and output file
                result = "--audio-filter volume=" + AudioVolume.ToString(CultureInfo.InvariantCulture).Replace(",", ".") +
                         " ";
            }

            return result;
        }

        private string ProcessFps()
        {
            // Fps is already lowercased, so "Keep Original" in any casing also skips the option;
            // any other text is passed through unchecked.
            var result = "";

            //if there is an non standard, set it as a file frame value
            if (!Fps.Equals("keep original"))
            {
                //setther the fps output value to the
                //specified one in the settings
                result = "--fps " + Fps + " ";
            }

            return result;
        }

        private string ProcessChapters()
        {
            // set the output to copy the input chapters if appliable
            var result = "";

            if (CopyChapters)
            {
                result = "--chapter-copy ";
            }

            return result;
        }

        private string ProcessSubtitles()
        {
            //copy the input subtitles in the output
            //only if requested
            if (!CopySubtitles)
            {
                return string.Empty;
            }

            //empty result if the selected subtitle are null
            //or there are none
            if (SelectedSubtitles == null || SelectedSubtitles.Count <= 0)
            {
                return string.Empty;
            }

            //fill the result with the tracks number
            var result = "--sub-copy ";

            //setthe the subtitle tracks choosed
            foreach (var track in SelectedSubtitles)
            {
                // Stored indexes are zero-based, but the option takes 1-based numbers, so [0, 2]
                // becomes "--sub-copy 1,3 ".
                result += track + 1 + ",";
            }

            //remove the last value of the result string
            //since it is a comma
            result = result.Remove(result.Length - 1, 1) + " ";

            return result;
        }

        /// <summary>
        /// Only the width is fixed and the height is passed as -2. Any label other than these three
        /// adds nothing.
        /// </summary>
        private string ProcessResolution()
        {
            //set the output resolution of the file
            switch (Resolution)
            {
                case "720p":
                    return "--output-res 1280x-2 ";
                case "1080p":
                    return "--output-res 1920x-2 ";
                case "2160p":
                    return "--output-res 3840x-2 ";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Preset must be empty or at least two characters long, or Substring throws. Only the
        /// first two characters are passed, so "quality" becomes "--preset qu ".
        /// </summary>
        private string ProcessPreset()
        {
            //return a preset if there is one not empty
            return Preset != "" ? "--preset " + Preset.Substring(0, 2) + " " : "";
        }

        /// <summary>
        /// This option is always emitted, even when OutputDepth is empty, unlike the colour options
        /// below.
        /// </summary>
        private string ProcessOutputDepth()
        {
            //set the output bit depth
            return "--output-depth " + OutputDepth + " ";
        }

        /// <summary>
        /// Zero and negative values leave the option out.
        /// </summary>
        private string ProcessVbr()
        {
            var result = "";

            //if the vbr is setted at above zero,
            //set it in the output files setting string
            if (Vbr > 0)
            {
                result = "--vbr " + Vbr + " ";
            }

            return result;
        }

        private string ProcessColormatrix()
        {
            var result = "";

            //if a colormatrix is set, add it
            //for the file
            if (!Colormatrix.Equals(""))
            {
                result = "--colormatrix " + Colormatrix + " ";
            }

            return result;
        }

        private string ProcessColorprim()
        {
            var result = "";

            //if a colorprim is set, add it
            //for the file
            if (!Colorprim.Equals(""))
            {
                result = "--colorprim " + Colorprim + " ";
            }

            return result;
        }

        private string ProcessTransfer()
        {
            var result = "";

            //if a transfer method is set, add it
            //for the file
            if (!Transfer.Equals(""))
            {
                result = "--transfer " + Transfer + " ";
            }

            return result;
        }

        private string ProcessChromaloc()
        {
            //if a chromaloc is set, add it
            //for the file
            return !Chromaloc.Equals("") ? "--chromaloc " + Chromaloc + " " : string.Empty;
        }

        /// <summary>
        /// No track number precedes the colon, so "stereo" gives "--audio-stream :stereo ".
        /// </summary>
        private string ProcessAudioChannels()
        {
            //use a custom channel setting based on the aux param
            return !AudioChannels.Equals("") ? "--audio-stream :" + AudioChannels + " " : string.Empty;
        }

        private string ProcessVideoMetadata()
        {
            var result = "";

            //copy the video metadata if requested
            if (VideoMetadata.ToLower().Equals("copy"))
            {
                // Metadata copy targets video track 1 only.
                result += "--video-metadata 1?copy ";
            }

            //return copied video metadata
            return result;
        }

        private string ProcessAudioMetadata()
        {
            var result = "";

            //clear the audio meta data if requested
            if (AudioMetadata.ToLower().Equals("clear"))
            {
                // SelectedAudio values go out as track numbers exactly as stored, and the list
                // must be non-null when clearing.
                foreach (var item in SelectedAudio)
                {
                    result += "--audio-metadata " + item + "?clear ";
                }
            }

            //return cleared audio metadata
            return result;
        }

        private string ProcessSubtitleMetadata()
        {
            var result = "";

            //clear the subtitle metadata if requested
            if (SubtitleMetadata.ToLower().Equals("clear"))
            {
                // SelectedSubtitles must be non-null when clearing. Stored indexes are zero-based,
                // so each is written plus one, as for --sub-copy.
                foreach (var item in SelectedSubtitles)
                {
                    result += "--sub-metadata " + (item + 1) + "?clear ";
                }
            }

            //return cleared subtitle metadata
            return result;
        }

        private string ProcessLookahead()
        {
            //check whether the target is not empty,
            //in case return the result, otherwhise
            //there is nothing to do here

            return Lookahead != "" ? "--lookahead " + Lookahead + " " : string.Empty;
        }
    }
}
