/*
 * Loads and saves an encoding profile as an INI file. Every setting is held as a string property,
 * plus one nested colorspace-conversion object. Read parses the file and copies named fields from
 * the Video, Audio, Chapters, Subtitles and Misc sections into the string properties. It then
 * builds a fresh colorspace object from the Vpp* sections, converting enums by name and decimals
 * with the invariant culture. Write uses the same keys in the opposite direction and turns enums
 * and decimals back into text the same way, so a profile written by Write can be read back by
 * Read.
 */
using System.Globalization;
using EasySharpIni;

namespace RenbeTix
{
    /// <summary>
    /// A plain settings holder: nothing is validated, and the string properties keep whatever text
    /// the file or the caller supplied.
    /// </summary>
    public class Profile
    {
        public string VideoCodec { get; set; }
        public string VideoFramerate { get; set; }
        public string VideoResolution { get; set; }
        public string VideoWidth { get; set; }
        public string VideoHeight { get; set; }
        public string VideoAspectResolution { get; set; }
        public string VideoProfile { get; set; }
        public string VideoBitDepth { get; set; }
        public string VideoTier { get; set; }
        public string VideoQuality { get; set; }
        public string VideoBitrateMode { get; set; }
        public string VideoAverageBitrate { get; set; }
        public string VideoMaxBitrate { get; set; }
        public string VideoMetadata { get; set; }
        public string VideoLevel { get; set; }
        public string VideoMultiPass { get; set; }
        public string AudioCodec { get; set; }
        public string AudioBitrate { get; set; }
        public string AudioChannels { get; set; }
        public string AudioVolume { get; set; }
        public string AudioMetadata { get; set; }
        public string ChaptersCopy { get; set; }
        public string ChapterNoTrim { get; set; }
        public string KeyOnChapter { get; set; }
        public string SubtitleCopy { get; set; }
        public string SubtitleMetadata { get; set; }
        public string MiscFiletype { get; set; }
        public string MiscColorMatrix { get; set; }
        public string MiscTransfer { get; set; }
        public string MiscLookAhead { get; set; }
        public string MiscColorPrim { get; set; }
        public string MiscChromaLoc { get; set; }
        public string MiscInterlace { get; set; }
        /// <summary>
        /// The only structured member. Read replaces it with a new instance on each call, and Write
        /// reads VppColorspace.ActiveArgument directly, so it must be set before Write runs.
        /// </summary>
        public Vpp_Colorspace.VppColorspace VppColorspace { get; set; }

        /// <summary>
        /// Fills every property from filePath. Sections and keys are looked up by name, so their
        /// order in the file does not matter. The key names here must stay identical to those in
        /// Write, or values will not round-trip.
        /// </summary>
        public void Read(string filePath)
        {
            var profile = new IniFile(filePath).Parse();
            var videoSection = profile.GetSection("Video");

            // Each Get result is stored as text without conversion. Note that the key Bitrate
            // feeds VideoAverageBitrate.
            VideoCodec = videoSection.GetField("Codec").Get();
            VideoProfile = videoSection.GetField("Profile").Get();
            VideoResolution = videoSection.GetField("Resolution").Get();
            VideoHeight = videoSection.GetField("Height").Get();
            VideoWidth = videoSection.GetField("Width").Get();
            VideoAspectResolution = videoSection.GetField("AspectResolution").Get();
            VideoFramerate = videoSection.GetField("Framerate").Get();
            VideoBitDepth = videoSection.GetField("BitDepth").Get();
            VideoTier = videoSection.GetField("Tier").Get();
            VideoLevel = videoSection.GetField("Level").Get();
            VideoMetadata = videoSection.GetField("Metadata").Get();
            VideoQuality = videoSection.GetField("Quality").Get();
            VideoAverageBitrate = videoSection.GetField("Bitrate").Get();
            VideoBitrateMode = videoSection.GetField("BitrateMode").Get();
            VideoMaxBitrate = videoSection.GetField("MaxBitrate").Get();
            VideoMultiPass = videoSection.GetField("MultiPass").Get();

            var audioSection = profile.GetSection("Audio");

            AudioCodec = audioSection.GetField("Codec").Get();
            AudioBitrate = audioSection.GetField("Bitrate").Get();
            AudioChannels = audioSection.GetField("Channels").Get();
            AudioVolume = audioSection.GetField("Volume").Get();
            AudioMetadata = audioSection.GetField("Metadata").Get();

            var chaptersSection = profile.GetSection("Chapters");

            // Chapters and Subtitles both use a key named Copy; only the section keeps the two
            // apart.
            ChaptersCopy = chaptersSection.GetField("Copy").Get();
            ChapterNoTrim = chaptersSection.GetField("NoTrim").Get();
            KeyOnChapter = chaptersSection.GetField("KeyOnChapter").Get();

            var subtitlesSection = profile.GetSection("Subtitles");

            SubtitleCopy = subtitlesSection.GetField("Copy").Get();
            SubtitleMetadata = subtitlesSection.GetField("Metadata").Get();

            var miscSection = profile.GetSection("Misc");

            MiscFiletype = miscSection.GetField("Filetype").Get();
            MiscColorMatrix = miscSection.GetField("ColorMatrix").Get();
            MiscTransfer = miscSection.GetField("Transfer").Get();
            MiscLookAhead = miscSection.GetField("LookAhead").Get();
            MiscColorPrim = miscSection.GetField("ColorPrim").Get();
            MiscChromaLoc = miscSection.GetField("ChromaLoc").Get();
            MiscInterlace = miscSection.GetField("Interlace").Get();

            // Discards any colorspace settings from an earlier Read or assignment; everything
            // below writes into this new object.
            VppColorspace = new Vpp_Colorspace.VppColorspace();
            var vppColorspaceSection = profile.GetSection("VppColorspace");

            // Enum.TryParse matches member names case-sensitively and also accepts numeric text,
            // so "2" yields value 2 even if no member has that value. On failure, activeParameter
            // is the enum's zero value rather than an error.
            System.Enum.TryParse(vppColorspaceSection.GetField("ActiveArgument").Get(), out Vpp_Colorspace.VppColorspace.ActiveArguments activeParameter);

            VppColorspace.ActiveArgument = activeParameter;

            var vppMatrixSection = profile.GetSection("VppMatrix");

            // Assigns through Matrix, ColorPrim, Transfer, Range and Lut3D without null checks, so
            // this relies on the VppColorspace constructor having created them.
            VppColorspace.Matrix.From = vppMatrixSection.GetField("From").Get();         
            VppColorspace.Matrix.To = vppMatrixSection.GetField("To").Get();

            var vppColorPrimSection = profile.GetSection("VppColorPrim");

            VppColorspace.ColorPrim.From = vppColorPrimSection.GetField("From").Get();
            VppColorspace.ColorPrim.To = vppColorPrimSection.GetField("To").Get();

            var vppTransferSection = profile.GetSection("VppTransfer");

            VppColorspace.Transfer.From = vppTransferSection.GetField("From").Get();
            VppColorspace.Transfer.To = vppTransferSection.GetField("To").Get();

            var vppRangeSection = profile.GetSection("VppRange");

            VppColorspace.Range.From = vppRangeSection.GetField("From").Get();
            VppColorspace.Range.To = vppRangeSection.GetField("To").Get();

            var vppLut3dSection = profile.GetSection("VppLut3d");

            VppColorspace.Lut3D.Method = vppLut3dSection.GetField("Method").Get();
            // The key is spelled Filepath, unlike the property name; Write uses the same spelling.
            VppColorspace.Lut3D.FilePath = vppLut3dSection.GetField("Filepath").Get();

            var vppHdr2SdrSection = profile.GetSection("VppHdr2Sdr");

            // Same enum rules as above: an unrecognized name falls back to the zero value of
            // Hdr2SdrMethod.
            System.Enum.TryParse(vppHdr2SdrSection.GetField("Method").Get(), out Vpp_Colorspace.Hdr2Sdr.Hdr2SdrMethod hdr2SdrMethod);
            // Replaces Hdr2Sdr with a new instance carrying only Method. Its other values stay at
            // the new instance's initial values unless a parse below succeeds.
            VppColorspace.Hdr2Sdr = new Vpp_Colorspace.Hdr2Sdr { Method = hdr2SdrMethod };

            // NumberStyles.Number with the invariant culture reads "1000.5" as 1000.5 on any
            // system locale and allows a sign and digit grouping. Text that fails to parse leaves
            // SourcePeak untouched instead of throwing.
            if (decimal.TryParse(vppHdr2SdrSection.GetField("SourcePeak").Get(), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal sourcePeak))
            {
                VppColorspace.Hdr2Sdr.SourcePeak = sourcePeak;
            }

            // LdrNits follows the same rule: a missing or non-numeric value keeps whatever the new
            // Hdr2Sdr started with.
            if (decimal.TryParse(vppHdr2SdrSection.GetField("LdrNits").Get(), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal ldrNits))
            {
                VppColorspace.Hdr2Sdr.LdrNits = ldrNits;
            }

            var vppHdr2SdrHableSection = profile.GetSection("VppHdr2SdrHable");

            // Hable, Mobius and Reinhard are reached through the new Hdr2Sdr, so it must have
            // created them. Each of the six parameters is parsed independently, so one bad value
            // skips only that field.
            if (decimal.TryParse(vppHdr2SdrHableSection.GetField("A").Get(), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal aParam))
            {
                VppColorspace.Hdr2Sdr.Hable.A = aParam;
            }

            if (decimal.TryParse(vppHdr2SdrHableSection.GetField("B").Get(), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal bParam))
            {
                VppColorspace.Hdr2Sdr.Hable.B = bParam;
            }

            if (decimal.TryParse(vppHdr2SdrHableSection.GetField("C").Get(), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal cParam))
            {
                VppColorspace.Hdr2Sdr.Hable.C = cParam;
            }

            if (decimal.TryParse(vppHdr2SdrHableSection.GetField("D").Get(), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal dParam))
            {
                VppColorspace.Hdr2Sdr.Hable.D = dParam;
            }

            if (decimal.TryParse(vppHdr2SdrHableSection.GetField("E").Get(), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal eParam))
            {
                VppColorspace.Hdr2Sdr.Hable.E = eParam;
            }

            if (decimal.TryParse(vppHdr2SdrHableSection.GetField("F").Get(), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal fParam))
            {
                VppColorspace.Hdr2Sdr.Hable.F = fParam;
            }

            var vppHdr2SdrMobiusSection = profile.GetSection("VppHdr2SdrMobius");

            if (decimal.TryParse(vppHdr2SdrMobiusSection.GetField("Transition").Get(), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal transition))
            {
                VppColorspace.Hdr2Sdr.Mobius.Transition = transition;
            }

            // Peak appears in both the Mobius and Reinhard sections and lands in different
            // objects.
            if (decimal.TryParse(vppHdr2SdrMobiusSection.GetField("Peak").Get(), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal peak))
            {
                VppColorspace.Hdr2Sdr.Mobius.Peak = peak;
            }

            var vppHdr2SdrReinhardSection = profile.GetSection("VppHdr2SdrReinhard");

            if (decimal.TryParse(vppHdr2SdrReinhardSection.GetField("Contrast").Get(), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal contrast))
            {
                VppColorspace.Hdr2Sdr.Reinhard.Contrast = contrast;
            }

            if (decimal.TryParse(vppHdr2SdrReinhardSection.GetField("Peak").Get(), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal peakReinhard))
            {
                VppColorspace.Hdr2Sdr.Reinhard.Peak = peakReinhard;
            }
        }

        /// <summary>
        /// Builds an IniFile for filePath, sets every key from the current properties, then saves.
        /// The file is not parsed first, and the sections and keys named here are the ones Read
        /// expects.
        /// </summary>
        public void Write(string filePath)
        {
            var profile = new IniFile(filePath);
            var videoSection = profile.GetSection("Video");

            // Each call passes the key name with the property's current string. Null string
            // properties are passed as they are, unlike the Vpp From/To fields below.
            videoSection.GetField("Codec", VideoCodec);
            videoSection.GetField("Framerate", VideoFramerate);
            videoSection.GetField("Resolution", VideoResolution);
            videoSection.GetField("Width", VideoWidth);
            videoSection.GetField("Height", VideoHeight);
            videoSection.GetField("AspectResolution", VideoAspectResolution);
            videoSection.GetField("Profile", VideoProfile);
            videoSection.GetField("BitDepth", VideoBitDepth);
            videoSection.GetField("Tier", VideoTier);
            videoSection.GetField("Quality", VideoQuality);
            videoSection.GetField("BitrateMode", VideoBitrateMode);
            videoSection.GetField("Bitrate", VideoAverageBitrate);
            videoSection.GetField("MaxBitrate", VideoMaxBitrate);
            videoSection.GetField("Metadata", VideoMetadata);
            videoSection.GetField("Level", VideoLevel);
            videoSection.GetField("MultiPass", VideoMultiPass);

            var audioSection = profile.GetSection("Audio");

            audioSection.GetField("Codec", AudioCodec);
            audioSection.GetField("Bitrate", AudioBitrate);
            audioSection.GetField("Channels", AudioChannels);
            audioSection.GetField("Volume", AudioVolume);
            audioSection.GetField("Metadata", AudioMetadata);

            var chaptersSection = profile.GetSection("Chapters");

            chaptersSection.GetField("Copy", ChaptersCopy);
            chaptersSection.GetField("NoTrim", ChapterNoTrim);
            chaptersSection.GetField("KeyOnChapter", KeyOnChapter);

            var subtitlesSection = profile.GetSection("Subtitles");

            subtitlesSection.GetField("Copy", SubtitleCopy);
            subtitlesSection.GetField("Metadata", SubtitleMetadata);

            var miscSection = profile.GetSection("Misc");

            miscSection.GetField("Filetype", MiscFiletype);
            miscSection.GetField("ColorMatrix", MiscColorMatrix);
            miscSection.GetField("Transfer", MiscTransfer);
            miscSection.GetField("LookAhead", MiscLookAhead);
            miscSection.GetField("ColorPrim", MiscColorPrim);
            miscSection.GetField("ChromaLoc", MiscChromaLoc);
            miscSection.GetField("Interlace", MiscInterlace);

            var vppColorspaceSection = profile.GetSection("VppColorspace");

            // ToString gives the member name, or digits for an undefined value; the Enum.TryParse
            // in Read accepts both.
            vppColorspaceSection.GetField("ActiveArgument", VppColorspace.ActiveArgument.ToString());

            var vppMatrixSection = profile.GetSection("VppMatrix");

            // From/To pairs are written only when non-null. Matrix?.From is also null when Matrix
            // itself is null, so a missing sub-object skips both keys instead of throwing.
            if(VppColorspace.Matrix?.From != null)
                vppMatrixSection.GetField("From", VppColorspace.Matrix.From);

            if (VppColorspace.Matrix?.To != null)
                vppMatrixSection.GetField("To", VppColorspace.Matrix.To);

            var vppColorPrimSection = profile.GetSection("VppColorPrim");

            if (VppColorspace.ColorPrim?.From != null)
                vppColorPrimSection.GetField("From", VppColorspace.ColorPrim.From);

            if (VppColorspace.ColorPrim?.To != null)
                vppColorPrimSection.GetField("To", VppColorspace.ColorPrim.To);

            var vppTransferSection = profile.GetSection("VppTransfer");

            if (VppColorspace.Transfer?.From != null)
                vppTransferSection.GetField("From", VppColorspace.Transfer.From);

            if (VppColorspace.Transfer?.To != null)
                vppTransferSection.GetField("To", VppColorspace.Transfer.To);

            var vppRangeSection = profile.GetSection("VppRange");

            if (VppColorspace.Range?.From != null)
                vppRangeSection.GetField("From", VppColorspace.Range.From);

            if (VppColorspace.Range?.To != null)
                vppRangeSection.GetField("To", VppColorspace.Range.To);
            
            var vppLut3dSection = profile.GetSection("VppLut3d");

            if (VppColorspace.Lut3D?.Method != null)
                vppLut3dSection.GetField("Method", VppColorspace.Lut3D.Method);

            if (VppColorspace.Lut3D?.FilePath != null)
                vppLut3dSection.GetField("Filepath", VppColorspace.Lut3D.FilePath);

            var vppHdr2SdrSection = profile.GetSection("VppHdr2Sdr");

            // If Hdr2Sdr is null, the ?. chain makes the whole argument null, so the key is still
            // passed but with a null value. Otherwise the decimal is formatted with the invariant
            // culture, for example 1000.5m as "1000.5", matching how Read parses it.
            vppHdr2SdrSection.GetField("SourcePeak", VppColorspace.Hdr2Sdr?.SourcePeak.ToString(CultureInfo.InvariantCulture));
            vppHdr2SdrSection.GetField("LdrNits", VppColorspace.Hdr2Sdr?.LdrNits.ToString(CultureInfo.InvariantCulture));
            // Method is written by name, the form that Read's Enum.TryParse restores.
            vppHdr2SdrSection.GetField("Method", VppColorspace.Hdr2Sdr?.Method.ToString());

            var vppHdr2SdrHableSection = profile.GetSection("VppHdr2SdrHable");

            // The chain stops at whichever of Hdr2Sdr or Hable is null first, giving a null value
            // instead of an exception; the same holds for Mobius and Reinhard below.
            vppHdr2SdrHableSection.GetField("A", VppColorspace.Hdr2Sdr?.Hable?.A.ToString(CultureInfo.InvariantCulture));
            vppHdr2SdrHableSection.GetField("B", VppColorspace.Hdr2Sdr?.Hable?.B.ToString(CultureInfo.InvariantCulture));
            vppHdr2SdrHableSection.GetField("C", VppColorspace.Hdr2Sdr?.Hable?.C.ToString(CultureInfo.InvariantCulture));
            vppHdr2SdrHableSection.GetField("D", VppColorspace.Hdr2Sdr?.Hable?.D.ToString(CultureInfo.InvariantCulture));
            vppHdr2SdrHableSection.GetField("E", VppColorspace.Hdr2Sdr?.Hable?.E.ToString(CultureInfo.InvariantCulture));
            vppHdr2SdrHableSection.GetField("F", VppColorspace.Hdr2Sdr?.Hable?.F.ToString(CultureInfo.InvariantCulture));

            var vppHdr2SdrMobiusSection = profile.GetSection("VppHdr2SdrMobius");

            vppHdr2SdrMobiusSection.GetField("Transition", VppColorspace.Hdr2Sdr?.Mobius?.Transition.ToString(CultureInfo.InvariantCulture));
            vppHdr2SdrMobiusSection.GetField("Peak", VppColorspace.Hdr2Sdr?.Mobius?.Peak.ToString(CultureInfo.InvariantCulture));

            var vppHdr2SdrReinhardSection = profile.GetSection("VppHdr2SdrReinhard");

            vppHdr2SdrReinhardSection.GetField("Contrast", VppColorspace.Hdr2Sdr?.Reinhard?.Contrast.ToString(CultureInfo.InvariantCulture));
            vppHdr2SdrReinhardSection.GetField("Peak", VppColorspace.Hdr2Sdr?.Reinhard?.Peak.ToString(CultureInfo.InvariantCulture));

            // Called last, after every section has been populated, so the saved file contains all
            // of them.
            profile.Write();
        }
    }
}
