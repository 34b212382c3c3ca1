/*
 * Collects input media files, shows each file's details and tracks, and turns the option controls
 * into one encoder command line per file. Dropped or chosen paths go through ValidateFiles and a
 * modal opening window, whose MediaInfoObject results fill the file list; selecting one fills the
 * info pane and the two track lists. Convert builds an NvEncCArguments from the controls for each
 * file and runs it in its own ProcessingWindow. Profiles save and restore the control values
 * together with the shared colorspace object, by hand or on close and start. Each codec box must
 * be set before the list that depends on it, because setting the codec refills that list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using RenbeTix.MediaInfo;
using RenbeTix.Properties;
using RenbeTix.Vpp_Colorspace;

namespace RenbeTix
{
    /// <summary>
    /// Main window: holds the input files and the encoding options, and opens every other window.
    /// Control names carry the prefixes that Theme reads.
    /// </summary>
    public class Form1 : Form
    {
        /// <summary>
        /// Written on close and read at start when Settings.SaveLastUsedProfile is on. Relative,
        /// like settings.xml, so the two lie side by side.
        /// </summary>
        internal const string LastUsedProfileFile = "lastusedprofile.ini";

        /// <summary>
        /// Keys must match the items of cbVideoCodec exactly, because
        /// CbVideoCodec_SelectedIndexChanged looks them up with cbVideoCodec.Text; a codec item
        /// with no key here makes that lookup throw. Each array's first entry, "auto", is what gets
        /// selected after a refill.
        /// </summary>
        private static readonly Dictionary<string, object[]> VideoProfiles = new Dictionary<string, object[]>
        {
            { "h264", new object[] { "auto", "baseline", "main", "high", "high444" } },
            { "hevc", new object[] { "auto", "main", "main10", "main444" } },
            { "av1", new object[] { "auto", "main", "high" } }
        };

        /// <summary>
        /// Read in the constructor and again after the Settings window closes with OK; its
        /// ColorTheme is written back on every theme change.
        /// </summary>
        private readonly Settings _settings = new Settings();
        /// <summary>
        /// Handed to each child window on creation so that it uses the same theme as this form.
        /// </summary>
        private Theme.ColorThemes _colorTheme;
        /// <summary>
        /// One object shared by reference: ColorspaceWindow edits it, and every NvEncCArguments
        /// built afterwards holds it. LoadProfile swaps in the profile's object, so arguments built
        /// earlier keep the old one.
        /// </summary>
        private VppColorspace _vppColorspace = new VppColorspace();

        private IContainer components;
        private Label lblInputFiles;
        private ListBox lbInputFiles;
        private Button btnOpenFiles;
        private Button btnRemoveInputFile;
        private Button btnClearInputFiles;
        private Label lblMediaInfo;
        private RichTextBox rtbMediaInfo;
        private Label lblAudioTracks;
        private CheckedListBox lbAudioTracks;
        private Label lblSubtitleTracks;
        private CheckedListBox lbSubtitleTracks;
        private GroupBox gbVideo;
        private Label lblVideoCodec;
        private ComboBox cbVideoCodec;
        private Label lblVideoProfile;
        private ComboBox cbVideoProfile;
        private Label lblVideoBitDepth;
        private ComboBox cbVideoBitDepth;
        private Label lblVideoResolution;
        private ComboBox cbVideoResolution;
        private Label lblVideoWidth;
        private NumericUpDown NudVideoWidth;
        private Label lblVideoHeight;
        private NumericUpDown NudVideoHeight;
        private Label lblVideoAspectResolution;
        private ComboBox cbVideoAspectResolution;
        private Label lblVideoFramerate;
        private ComboBox cbVideoFramerate;
        private Label lblVideoTier;
        private ComboBox cbVideoTier;
        private Label lblVideoLevel;
        private ComboBox cbVideoLevel;
        private Label lblVideoMetadata;
        private ComboBox cbVideoMetadata;
        private Label lblVideoQuality;
        private ComboBox cbVideoQuality;
        private Label lblVideoBitrateMode;
        private ComboBox cbVideoBitrateMode;
        private Label lblVideoAverageBitrate;
        private NumericUpDown NudVideoAverageBitrate;
        private Label lblVideoMaxBitrate;
        private NumericUpDown NudVideoMaxBitrate;
        private Label lblVideoMultiPass;
        private ComboBox cbVideoMultiPass;
        private GroupBox gbAudio;
        private Label lblAudioCodec;
        private ComboBox cbAudioCodec;
        private Label lblAudioBitrate;
        private ComboBox cbAudioBitrate;
        private Label lblAudioChannels;
        private ComboBox cbAudioChannels;
        private Label lblAudioVolume;
        private NumericUpDown NudAudioVolume;
        private Label lblAudioMetadata;
        private ComboBox cbAudioMetadata;
        private GroupBox gbChapters;
        private CheckBox cbChaptersCopy;
        private CheckBox cbChapterNoTrim;
        private CheckBox cbKeyOnChapter;
        private Label lblChapterFile;
        private TextBox txtChapterFile;
        private Button btnBrowseChapterFile;
        private GroupBox gbSubtitles;
        private CheckBox cbSubtitleCopy;
        private Label lblSubtitleMetadata;
        private ComboBox cbSubtitleMetadata;
        private GroupBox gbMisc;
        private Label lblContainer;
        private ComboBox cbContainer;
        private Label lblColorMatrix;
        private ComboBox cbColorMatrix;
        private Label lblTransfer;
        private ComboBox cbTransfer;
        private Label lblColorPrim;
        private ComboBox cbColorPrim;
        private Label lblChromaLoc;
        private ComboBox cbChromaLoc;
        private Label lblLookahead;
        private ComboBox cbLookahead;
        private Label lblInterlace;
        private ComboBox cbInterlace;
        private Button btnColorspace;
        private Label lblColorTheme;
        private ComboBox cbColorTheme;
        private Button btnLoadProfile;
        private Button btnSaveProfile;
        private Button btnSettings;
        private Button btnAbout;
        private Button btnConvert;

        public Form1()
        {
            // Must run first, because it creates the controls and hooks the SelectedIndexChanged
            // handlers that the assignments below depend on.
            InitializeComponent();

            Icon = Resources.renbetix_icon;

            // The constructor has written settings.xml with defaults when it was missing.
            _settings.ReadSettingsFile();

            // The codec boxes refill their dependent lists as they are set here.
            foreach (var comboBox in new[] { cbVideoCodec, cbVideoBitDepth, cbVideoResolution, cbVideoAspectResolution, cbVideoFramerate, cbVideoTier, cbVideoLevel, cbVideoMetadata, cbVideoQuality, cbVideoBitrateMode, cbVideoMultiPass, cbAudioCodec, cbAudioChannels, cbAudioMetadata, cbSubtitleMetadata, cbContainer, cbColorMatrix, cbTransfer, cbColorPrim, cbChromaLoc, cbLookahead, cbInterlace })
            {
                // On cbVideoCodec this runs its handler, so cbVideoProfile is filled and set to
                // "auto". On cbAudioCodec, index 0 is "copy", which matches no case in the switch,
                // so cbAudioBitrate stays empty. cbVideoProfile, cbAudioBitrate and cbColorTheme
                // are left out here because handlers fill or select them.
                comboBox.SelectedIndex = 0;
            }

            // Runs after the defaults above, so any value stored in the profile replaces the
            // default.
            if (_settings.SaveLastUsedProfile && File.Exists(LastUsedProfileFile))
                LoadProfile(LastUsedProfileFile);

            // An unset or unknown theme falls back to Light. Selecting it applies the theme.
            Enum.TryParse(_settings.ColorTheme, out _colorTheme);
            // The selected index is still -1 at this point, so this always fires
            // CbColorTheme_SelectedIndexChanged, which also rewrites settings.xml at startup.
            cbColorTheme.SelectedItem = _colorTheme.ToString();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // The check runs off the UI thread; any failure, including the checker's constructor
            // throwing, shows nothing.
            Task.Run(() =>
            {
                try
                {
                    // The message box goes through BeginInvoke because this code runs on a pool
                    // thread, while a window owned by this form must be shown on the UI thread.
                    if (new UpdateChecker().NewVersionExists())
                        BeginInvoke(new MethodInvoker(() => MessageBox.Show(this, "A new version of RenbeTix is available.", "RenbeTix")));
                }
                catch
                {
                    // No update message.
                }
            });
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, so the next start restores whatever the controls hold now,
            // including values that came from a profile loaded by hand.
            if (_settings.SaveLastUsedProfile)
                SaveProfile(LastUsedProfileFile);
        }

        #region Input files
        /// <summary>
        /// Validates the paths, reads each file's MediaInfo in the progress window and adds the
        /// files to the list, unless that window was closed before it finished.
        /// </summary>
        internal void AddFiles(IEnumerable<string> paths)
        {
            var validateFiles = new ValidateFiles(paths);
            // No file list and no progress window when not a single path passes validation.
            if (validateFiles.InputFiles.Count == 0)
                return;

            using (var window = new OpeningFilesProcessingWindow(_colorTheme, validateFiles.InputFiles))
            {
                window.ShowDialog(this);
                // Items are appended as they come; adding the same file again lists it a second
                // time.
                if (window.MediaObjects == null)
                    return;

                foreach (var mediaObject in window.MediaObjects)
                {
                    lbInputFiles.Items.Add(mediaObject);
                }
            }

            // Only an empty selection is changed. Selecting index 0 fires
            // LbInputFiles_SelectedIndexChanged, which fills the info pane and the track lists; an
            // existing selection is kept.
            if (lbInputFiles.SelectedIndex < 0)
                lbInputFiles.SelectedIndex = 0;
        }

        private void LbInputFiles_DragEnter(object sender, DragEventArgs e)
        {
            // Anything other than a file drop gets DragDropEffects.None, so DragDrop never fires
            // for it.
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void LbInputFiles_DragDrop(object sender, DragEventArgs e)
        {
            // The pattern check skips drop data that is not a string array.
            if (e.Data.GetData(DataFormats.FileDrop) is string[] paths)
                AddFiles(paths);
        }

        private void BtnOpenFiles_Click(object sender, EventArgs e)
        {
            using (var ofd = new OpenFileDialog())
            {
                ofd.Multiselect = true;
                // The "All files" entry lets other extensions through; ValidateFiles still decides
                // what is kept.
                ofd.Filter = "Video files (*.mp4;*.mkv;*.m4v;*.m2ts;*.avi;*.mov;*.ts)|*.mp4;*.mkv;*.m4v;*.m2ts;*.avi;*.mov;*.ts|All files (*.*)|*.*";
                if (ofd.ShowDialog(this) == DialogResult.OK)
                    AddFiles(ofd.FileNames);
            }
        }

        private void BtnRemoveInputFile_Click(object sender, EventArgs e)
        {
            // Does nothing when no item is selected.
            if (lbInputFiles.SelectedIndex >= 0)
                lbInputFiles.Items.RemoveAt(lbInputFiles.SelectedIndex);
        }

        private void BtnClearInputFiles_Click(object sender, EventArgs e)
        {
            lbInputFiles.Items.Clear();
        }

        /// <summary>
        /// Shows the selected file's summary and lists its audio and subtitle tracks, all checked.
        /// </summary>
        private void LbInputFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The lists are cleared before the type check, so a selection that is not a
            // MediaInfoObject, or none at all, leaves every pane empty.
            lbAudioTracks.Items.Clear();
            lbSubtitleTracks.Items.Clear();
            rtbMediaInfo.Clear();

            if (!(lbInputFiles.SelectedItem is MediaInfoObject mediaObject))
                return;

            rtbMediaInfo.Text = mediaObject.GetFullMediaInfoString();

            var audioStreams = mediaObject.MediaInfo.AudioStreams;
            for (var i = 0; i < audioStreams.Count; i++)
            {
                // One item per stream, in stream order, so a checked index equals the stream index
                // that BuildCommandLine reads through CheckedIndices. Example: stream 0 with
                // language "eng", format "AAC" and an empty title shows as "1: eng AAC" once
                // TrimEnd removes the trailing space.
                lbAudioTracks.Items.Add($"{i + 1}: {audioStreams[i].Language} {audioStreams[i].Format} {audioStreams[i].Title}".TrimEnd(), true);
            }

            var subtitleStreams = mediaObject.MediaInfo.SubtitleStreams;
            for (var i = 0; i < subtitleStreams.Count; i++)
            {
                lbSubtitleTracks.Items.Add($"{i + 1}: {subtitleStreams[i].Language} {subtitleStreams[i].Format} {subtitleStreams[i].Title}".TrimEnd(), true);
            }
        }
        #endregion

        #region Options
        private void CbVideoCodec_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The earlier profile choice is lost on every codec change, which is why LoadProfile
            // sets the codec before the profile. Example: "hevc" gives auto, main, main10 and
            // main444, with auto selected.
            cbVideoProfile.Items.Clear();
            cbVideoProfile.Items.AddRange(VideoProfiles[cbVideoCodec.Text]);
            cbVideoProfile.SelectedIndex = 0;
        }

        private void CbAudioCodec_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The old bitrate list goes away first. For "copy" no case adds anything, so the list
            // stays empty.
            cbAudioBitrate.Items.Clear();
            switch (cbAudioCodec.Text)
            {
                case "aac":
                    cbAudioBitrate.Items.AddRange(AudioBitrates.Aac);
                    break;
                case "ac3":
                    cbAudioBitrate.Items.AddRange(AudioBitrates.Ac3);
                    break;
                case "eac3":
                    cbAudioBitrate.Items.AddRange(AudioBitrates.Eac3);
                    break;
                case "mp3":
                    cbAudioBitrate.Items.AddRange(AudioBitrates.Mp3);
                    break;
                case "opus":
                    cbAudioBitrate.Items.AddRange(AudioBitrates.Opus);
                    break;
            }

            // Every codec's list holds 192; copy has no list.
            cbAudioBitrate.SelectedItem = 192;
        }

        private void BtnBrowseChapterFile_Click(object sender, EventArgs e)
        {
            using (var ofd = new OpenFileDialog())
            {
                // Only the path text is stored; a path typed into txtChapterFile by hand is used
                // the same way.
                ofd.Filter = "Chapter files (*.txt;*.xml)|*.txt;*.xml|All files (*.*)|*.*";
                if (ofd.ShowDialog(this) == DialogResult.OK)
                    txtChapterFile.Text = ofd.FileName;
            }
        }

        private void BtnColorspace_Click(object sender, EventArgs e)
        {
            // The window edits _vppColorspace in place.
            using (var window = new ColorspaceWindow(_colorTheme, _vppColorspace))
            {
                // The dialog result is not checked: changes made in the window remain in
                // _vppColorspace however it closes.
                window.ShowDialog(this);
            }
        }
        #endregion

        #region Convert
        private void BtnConvert_Click(object sender, EventArgs e)
        {
            ConvertFiles();
        }

        /// <summary>
        /// Encodes every listed file in turn, one progress window each; Cancel queue stops the rest.
        /// </summary>
        internal void ConvertFiles()
        {
            // The items are copied into a list first, so the loop works through the files that
            // were listed when Convert was clicked.
            var mediaObjects = lbInputFiles.Items.Cast<MediaInfoObject>().ToList();
            for (var i = 0; i < mediaObjects.Count; i++)
            {
                // Batch mode is on whenever more than one file is listed. Example: with 3 files,
                // every file takes its tracks from the preferred languages and gets batch naming
                // from BuildArgumentsString. With 1 file, the checked boxes of the displayed file
                // are used.
                var cmdString = BuildCommandLine(mediaObjects[i], mediaObjects.Count > 1);
                using (var window = new ProcessingWindow(_colorTheme, cmdString, mediaObjects[i].FileName, i + 1, mediaObjects.Count))
                {
                    // Only Abort stops the queue; any other result goes on to the next file. The
                    // values i + 1 and Count let the window show, for example, file 2 of 3.
                    if (window.ShowDialog(this) == DialogResult.Abort)
                        break;
                }
            }
        }

        /// <summary>
        /// Sets the file's Args from the controls and returns its encoder command line. In batch
        /// mode the tracks come from the preferred languages, else from the checked tracks.
        /// </summary>
        internal string BuildCommandLine(MediaInfoObject mediaObject, bool batchConvert)
        {
            // Replaces the file's Args on each call. Example without batch: checked audio indexes
            // {0, 2} become tracks [1, 3], and checked subtitle indexes {0, 2} stay [0, 2]. The
            // bitrate casts to int hold because both bitrate controls have no decimal places and a
            // maximum of 200000.
            mediaObject.Args = new NvEncCArguments
            {
                InputFile = mediaObject.FilePath,
                MediaInfo = mediaObject.MediaInfo,
                VppColorspace = _vppColorspace,
                Container = cbContainer.Text,
                VideoCodec = cbVideoCodec.Text,
                VideoProfile = cbVideoProfile.Text,
                VideoResolution = cbVideoResolution.Text,
                VideoWidth = NudVideoWidth.Value,
                VideoHeight = NudVideoHeight.Value,
                VideoAspectResolution = cbVideoAspectResolution.Text,
                VideoFramerate = cbVideoFramerate.Text,
                VideoBitdepth = cbVideoBitDepth.Text,
                VideoTier = cbVideoTier.Text,
                VideoLevel = cbVideoLevel.Text,
                VideoMetadata = cbVideoMetadata.Text,
                VideoQuality = cbVideoQuality.Text,
                VideoBitrateMode = cbVideoBitrateMode.Text,
                VideoBitrate = (int) NudVideoAverageBitrate.Value,
                VideoMaxBitrate = (int) NudVideoMaxBitrate.Value,
                VideoMultiPass = cbVideoMultiPass.Text,
                AudioCodec = cbAudioCodec.Text,
                AudioBitrate = cbAudioBitrate.Text,
                AudioChannels = cbAudioChannels.Text,
                AudioVolume = NudAudioVolume.Value,
                AudioMetadata = cbAudioMetadata.Text,
                // Audio tracks are numbered from 1, subtitle tracks are indexes from 0.
                SelectedAudio = batchConvert
                    ? PreferredTracks(mediaObject.MediaInfo.AudioStreams.Select(a => a.Language)).Select(i => i + 1).ToList()
                    : lbAudioTracks.CheckedIndices.Cast<int>().Select(i => i + 1).ToList(),
                ChaptersCopy = cbChaptersCopy.Checked,
                ChaptersFile = txtChapterFile.Text,
                ChapterNoTrim = cbChapterNoTrim.Checked,
                KeyOnChapters = cbKeyOnChapter.Checked,
                SubtitlesCopy = cbSubtitleCopy.Checked,
                SubtitleMetadata = cbSubtitleMetadata.Text,
                SelectedSubtitles = batchConvert
                    ? PreferredTracks(mediaObject.MediaInfo.SubtitleStreams.Select(s => s.Language))
                    : lbSubtitleTracks.CheckedIndices.Cast<int>().ToList(),
                Colormatrix = cbColorMatrix.Text,
                Transfer = cbTransfer.Text,
                Lookahead = cbLookahead.Text,
                Colorprim = cbColorPrim.Text,
                Chromaloc = cbChromaLoc.Text,
                Interlace = cbInterlace.Text
            };

            // OutputFolder comes from settings as they were last read, at startup or after
            // Settings closed with OK.
            return mediaObject.Args.BuildArgumentsString(_settings.OutputFolder, batchConvert);
        }

        /// <summary>
        /// Indexes of the tracks whose language is preferred, and of those without a language
        /// when undefined languages are included.
        /// </summary>
        private List<int> PreferredTracks(IEnumerable<string> languages)
        {
            // Each language maps to its index when kept and to -1 otherwise; the -1 entries are
            // then filtered out. Example: ["eng", "", "jpn"] with preferred {"eng"} gives [0, 1]
            // when undefined languages are included and [0] when not. No streams give an empty
            // list.
            return languages
                .Select((language, index) => (string.IsNullOrEmpty(language) ? _settings.IncludeUndefinedLanguages : _settings.PreferredLanguages.Contains(language)) ? index : -1)
                .Where(index => index >= 0)
                .ToList();
        }
        #endregion

        #region Profiles
        private void BtnSaveProfile_Click(object sender, EventArgs e)
        {
            using (var sfd = new SaveFileDialog())
            {
                // The dialog offers only .ini files, the same format LoadProfile reads.
                sfd.Filter = "Profiles (*.ini)|*.ini";
                if (sfd.ShowDialog(this) == DialogResult.OK)
                    SaveProfile(sfd.FileName);
            }
        }

        private void BtnLoadProfile_Click(object sender, EventArgs e)
        {
            using (var ofd = new OpenFileDialog())
            {
                ofd.Filter = "Profiles (*.ini)|*.ini";
                if (ofd.ShowDialog(this) == DialogResult.OK)
                    LoadProfile(ofd.FileName);
            }
        }

        internal void SaveProfile(string filePath)
        {
            // Every value is stored as a string. Numbers use the invariant culture so that
            // SetNumber reads them back the same way on any locale. Booleans are stored as "True"
            // or "False". The chapter file path and the track choices are not part of a profile.
            new Profile
            {
                VideoCodec = cbVideoCodec.Text,
                VideoFramerate = cbVideoFramerate.Text,
                VideoResolution = cbVideoResolution.Text,
                VideoWidth = NudVideoWidth.Value.ToString(CultureInfo.InvariantCulture),
                VideoHeight = NudVideoHeight.Value.ToString(CultureInfo.InvariantCulture),
                VideoAspectResolution = cbVideoAspectResolution.Text,
                VideoProfile = cbVideoProfile.Text,
                VideoBitDepth = cbVideoBitDepth.Text,
                VideoTier = cbVideoTier.Text,
                VideoQuality = cbVideoQuality.Text,
                VideoBitrateMode = cbVideoBitrateMode.Text,
                VideoAverageBitrate = NudVideoAverageBitrate.Value.ToString(CultureInfo.InvariantCulture),
                VideoMaxBitrate = NudVideoMaxBitrate.Value.ToString(CultureInfo.InvariantCulture),
                VideoMetadata = cbVideoMetadata.Text,
                VideoLevel = cbVideoLevel.Text,
                VideoMultiPass = cbVideoMultiPass.Text,
                AudioCodec = cbAudioCodec.Text,
                AudioBitrate = cbAudioBitrate.Text,
                AudioChannels = cbAudioChannels.Text,
                AudioVolume = NudAudioVolume.Value.ToString(CultureInfo.InvariantCulture),
                AudioMetadata = cbAudioMetadata.Text,
                ChaptersCopy = cbChaptersCopy.Checked.ToString(),
                ChapterNoTrim = cbChapterNoTrim.Checked.ToString(),
                KeyOnChapter = cbKeyOnChapter.Checked.ToString(),
                SubtitleCopy = cbSubtitleCopy.Checked.ToString(),
                SubtitleMetadata = cbSubtitleMetadata.Text,
                MiscFiletype = cbContainer.Text,
                MiscColorMatrix = cbColorMatrix.Text,
                MiscTransfer = cbTransfer.Text,
                MiscLookAhead = cbLookahead.Text,
                MiscColorPrim = cbColorPrim.Text,
                MiscChromaLoc = cbChromaLoc.Text,
                MiscInterlace = cbInterlace.Text,
                VppColorspace = _vppColorspace
            }.Write(filePath);
        }

        /// <summary>
        /// Each codec is set before its dependent list's value, since setting it refills that list.
        /// </summary>
        internal void LoadProfile(string filePath)
        {
            var profile = new Profile();
            // All values are read before any control is touched.
            profile.Read(filePath);

            cbVideoCodec.Text = profile.VideoCodec;
            // Must come after the video codec, whose handler refills and resets cbVideoProfile.
            cbVideoProfile.Text = profile.VideoProfile;
            cbVideoFramerate.Text = profile.VideoFramerate;
            cbVideoResolution.Text = profile.VideoResolution;
            SetNumber(NudVideoWidth, profile.VideoWidth);
            SetNumber(NudVideoHeight, profile.VideoHeight);
            cbVideoAspectResolution.Text = profile.VideoAspectResolution;
            cbVideoBitDepth.Text = profile.VideoBitDepth;
            cbVideoTier.Text = profile.VideoTier;
            cbVideoQuality.Text = profile.VideoQuality;
            cbVideoBitrateMode.Text = profile.VideoBitrateMode;
            SetNumber(NudVideoAverageBitrate, profile.VideoAverageBitrate);
            SetNumber(NudVideoMaxBitrate, profile.VideoMaxBitrate);
            cbVideoMetadata.Text = profile.VideoMetadata;
            cbVideoLevel.Text = profile.VideoLevel;
            cbVideoMultiPass.Text = profile.VideoMultiPass;
            cbAudioCodec.Text = profile.AudioCodec;
            // Must come after the audio codec, whose handler refills cbAudioBitrate and selects
            // 192.
            cbAudioBitrate.Text = profile.AudioBitrate;
            cbAudioChannels.Text = profile.AudioChannels;
            SetNumber(NudAudioVolume, profile.AudioVolume);
            cbAudioMetadata.Text = profile.AudioMetadata;
            // Only the exact string "True" checks a box; "False", a missing value or any other
            // text unchecks it.
            cbChaptersCopy.Checked = profile.ChaptersCopy == bool.TrueString;
            cbChapterNoTrim.Checked = profile.ChapterNoTrim == bool.TrueString;
            cbKeyOnChapter.Checked = profile.KeyOnChapter == bool.TrueString;
            cbSubtitleCopy.Checked = profile.SubtitleCopy == bool.TrueString;
            cbSubtitleMetadata.Text = profile.SubtitleMetadata;
            cbContainer.Text = profile.MiscFiletype;
            cbColorMatrix.Text = profile.MiscColorMatrix;
            cbTransfer.Text = profile.MiscTransfer;
            cbLookahead.Text = profile.MiscLookAhead;
            cbColorPrim.Text = profile.MiscColorPrim;
            cbChromaLoc.Text = profile.MiscChromaLoc;
            cbInterlace.Text = profile.MiscInterlace;
            // The form now holds the profile's object, so the next ColorspaceWindow and later
            // conversions use it.
            _vppColorspace = profile.VppColorspace;
        }

        /// <summary>
        /// Numbers are stored in the invariant culture, as Profile does; a missing or unparsable
        /// value keeps the control's value.
        /// </summary>
        private static void SetNumber(NumericUpDown control, string value)
        {
            // NumberStyles.Number allows a thousands separator, so "1.5" gives 1.5 but "1,5" gives
            // 15. A parsed value outside the control's Minimum and Maximum makes the Value setter
            // throw an ArgumentOutOfRangeException.
            if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out var number))
                control.Value = number;
        }
        #endregion

        #region Settings, theme and about
        private void BtnSettings_Click(object sender, EventArgs e)
        {
            using (var window = new SettingsWindow(_colorTheme))
            {
                // Settings are read again only on OK, so a changed output folder or language
                // preference applies to the next conversion.
                if (window.ShowDialog(this) == DialogResult.OK)
                    _settings.ReadSettingsFile();
            }
        }

        private void CbColorTheme_SelectedIndexChanged(object sender, EventArgs e)
        {
            // cbColorTheme items are "Light" and "Dark", and they must match the enum names; other
            // text would make Enum.Parse throw.
            _colorTheme = (Theme.ColorThemes) Enum.Parse(typeof(Theme.ColorThemes), cbColorTheme.Text);
            // The Theme object is created only to recolor this form; nothing keeps a reference to
            // it.
            new Theme(this, _colorTheme);

            _settings.ColorTheme = _colorTheme.ToString();
            // Written on every change, including the one the constructor triggers.
            _settings.WriteSettingsFile();
        }

        private void BtnAbout_Click(object sender, EventArgs e)
        {
            using (var window = new AboutWindow(_colorTheme))
            {
                window.ShowDialog(this);
            }
        }
        #endregion

        /// <summary>
        /// When disposing, the designer container is released first; the base Form then disposes
        /// the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout is suspended and each NumericUpDown's BeginInit is paired with EndInit and
        /// ResumeLayout at the end. Handlers are hooked here, but no selection is made, so the
        /// codec handlers first run in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            lblInputFiles = new Label();
            lbInputFiles = new ListBox();
            btnOpenFiles = new Button();
            btnRemoveInputFile = new Button();
            btnClearInputFiles = new Button();
            lblMediaInfo = new Label();
            rtbMediaInfo = new RichTextBox();
            lblAudioTracks = new Label();
            lbAudioTracks = new CheckedListBox();
            lblSubtitleTracks = new Label();
            lbSubtitleTracks = new CheckedListBox();
            gbVideo = new GroupBox();
            lblVideoCodec = new Label();
            cbVideoCodec = new ComboBox();
            lblVideoProfile = new Label();
            cbVideoProfile = new ComboBox();
            lblVideoBitDepth = new Label();
            cbVideoBitDepth = new ComboBox();
            lblVideoResolution = new Label();
            cbVideoResolution = new ComboBox();
            lblVideoWidth = new Label();
            NudVideoWidth = new NumericUpDown();
            lblVideoHeight = new Label();
            NudVideoHeight = new NumericUpDown();
            lblVideoAspectResolution = new Label();
            cbVideoAspectResolution = new ComboBox();
            lblVideoFramerate = new Label();
            cbVideoFramerate = new ComboBox();
            lblVideoTier = new Label();
            cbVideoTier = new ComboBox();
            lblVideoLevel = new Label();
            cbVideoLevel = new ComboBox();
            lblVideoMetadata = new Label();
            cbVideoMetadata = new ComboBox();
            lblVideoQuality = new Label();
            cbVideoQuality = new ComboBox();
            lblVideoBitrateMode = new Label();
            cbVideoBitrateMode = new ComboBox();
            lblVideoAverageBitrate = new Label();
            NudVideoAverageBitrate = new NumericUpDown();
            lblVideoMaxBitrate = new Label();
            NudVideoMaxBitrate = new NumericUpDown();
            lblVideoMultiPass = new Label();
            cbVideoMultiPass = new ComboBox();
            gbAudio = new GroupBox();
            lblAudioCodec = new Label();
            cbAudioCodec = new ComboBox();
            lblAudioBitrate = new Label();
            cbAudioBitrate = new ComboBox();
            lblAudioChannels = new Label();
            cbAudioChannels = new ComboBox();
            lblAudioVolume = new Label();
            NudAudioVolume = new NumericUpDown();
            lblAudioMetadata = new Label();
            cbAudioMetadata = new ComboBox();
            gbChapters = new GroupBox();
            cbChaptersCopy = new CheckBox();
            cbChapterNoTrim = new CheckBox();
            cbKeyOnChapter = new CheckBox();
            lblChapterFile = new Label();
            txtChapterFile = new TextBox();
            btnBrowseChapterFile = new Button();
            gbSubtitles = new GroupBox();
            cbSubtitleCopy = new CheckBox();
            lblSubtitleMetadata = new Label();
            cbSubtitleMetadata = new ComboBox();
            gbMisc = new GroupBox();
            lblContainer = new Label();
            cbContainer = new ComboBox();
            lblColorMatrix = new Label();
            cbColorMatrix = new ComboBox();
            lblTransfer = new Label();
            cbTransfer = new ComboBox();
            lblColorPrim = new Label();
            cbColorPrim = new ComboBox();
            lblChromaLoc = new Label();
            cbChromaLoc = new ComboBox();
            lblLookahead = new Label();
            cbLookahead = new ComboBox();
            lblInterlace = new Label();
            cbInterlace = new ComboBox();
            btnColorspace = new Button();
            lblColorTheme = new Label();
            cbColorTheme = new ComboBox();
            btnLoadProfile = new Button();
            btnSaveProfile = new Button();
            btnSettings = new Button();
            btnAbout = new Button();
            btnConvert = new Button();
            gbVideo.SuspendLayout();
            gbAudio.SuspendLayout();
            gbChapters.SuspendLayout();
            gbSubtitles.SuspendLayout();
            gbMisc.SuspendLayout();
            ((ISupportInitialize)NudVideoWidth).BeginInit();
            ((ISupportInitialize)NudVideoHeight).BeginInit();
            ((ISupportInitialize)NudVideoAverageBitrate).BeginInit();
            ((ISupportInitialize)NudVideoMaxBitrate).BeginInit();
            ((ISupportInitialize)NudAudioVolume).BeginInit();
            SuspendLayout();
            // 
            // lblInputFiles
            // 
            lblInputFiles.AutoSize = true;
            lblInputFiles.Location = new Point(12, 9);
            lblInputFiles.Name = "lblInputFiles";
            lblInputFiles.TabIndex = 0;
            lblInputFiles.Text = "Input files (drop files or folders here)";
            // 
            // lbInputFiles
            // 
            lbInputFiles.AllowDrop = true;
            lbInputFiles.DisplayMember = "FileName";
            lbInputFiles.FormattingEnabled = true;
            lbInputFiles.HorizontalScrollbar = true;
            lbInputFiles.Location = new Point(12, 27);
            lbInputFiles.Name = "lbInputFiles";
            lbInputFiles.TabIndex = 1;
            lbInputFiles.Size = new Size(388, 160);
            lbInputFiles.SelectedIndexChanged += LbInputFiles_SelectedIndexChanged;
            lbInputFiles.DragDrop += LbInputFiles_DragDrop;
            lbInputFiles.DragEnter += LbInputFiles_DragEnter;
            // 
            // btnOpenFiles
            // 
            btnOpenFiles.Location = new Point(12, 193);
            btnOpenFiles.Name = "btnOpenFiles";
            btnOpenFiles.TabIndex = 2;
            btnOpenFiles.Size = new Size(100, 30);
            btnOpenFiles.Text = "Open files";
            btnOpenFiles.UseVisualStyleBackColor = true;
            btnOpenFiles.Click += BtnOpenFiles_Click;
            // 
            // btnRemoveInputFile
            // 
            btnRemoveInputFile.FlatStyle = FlatStyle.Flat;
            btnRemoveInputFile.Image = Resources.ico_delete_file;
            btnRemoveInputFile.ImageAlign = ContentAlignment.MiddleLeft;
            btnRemoveInputFile.Location = new Point(118, 193);
            btnRemoveInputFile.Name = "btnRemoveInputFile";
            btnRemoveInputFile.TabIndex = 3;
            btnRemoveInputFile.Size = new Size(130, 30);
            btnRemoveInputFile.Text = "Remove file";
            btnRemoveInputFile.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnRemoveInputFile.UseVisualStyleBackColor = true;
            btnRemoveInputFile.Click += BtnRemoveInputFile_Click;
            // 
            // btnClearInputFiles
            // 
            btnClearInputFiles.FlatStyle = FlatStyle.Flat;
            btnClearInputFiles.Image = Resources.ico_clear_list;
            btnClearInputFiles.ImageAlign = ContentAlignment.MiddleLeft;
            btnClearInputFiles.Location = new Point(254, 193);
            btnClearInputFiles.Name = "btnClearInputFiles";
            btnClearInputFiles.TabIndex = 4;
            btnClearInputFiles.Size = new Size(146, 30);
            btnClearInputFiles.Text = "Clear list";
            btnClearInputFiles.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnClearInputFiles.UseVisualStyleBackColor = true;
            btnClearInputFiles.Click += BtnClearInputFiles_Click;
            // 
            // lblMediaInfo
            // 
            lblMediaInfo.AutoSize = true;
            lblMediaInfo.Location = new Point(12, 229);
            lblMediaInfo.Name = "lblMediaInfo";
            lblMediaInfo.TabIndex = 5;
            lblMediaInfo.Text = "File info";
            // 
            // rtbMediaInfo
            // 
            rtbMediaInfo.Location = new Point(12, 247);
            rtbMediaInfo.Name = "rtbMediaInfo";
            rtbMediaInfo.TabIndex = 6;
            rtbMediaInfo.ReadOnly = true;
            rtbMediaInfo.Size = new Size(388, 230);
            rtbMediaInfo.Text = "";
            // 
            // lblAudioTracks
            // 
            lblAudioTracks.AutoSize = true;
            lblAudioTracks.Location = new Point(12, 483);
            lblAudioTracks.Name = "lblAudioTracks";
            lblAudioTracks.TabIndex = 7;
            lblAudioTracks.Text = "Audio tracks";
            // 
            // lbAudioTracks
            // 
            lbAudioTracks.CheckOnClick = true;
            lbAudioTracks.FormattingEnabled = true;
            lbAudioTracks.Location = new Point(12, 501);
            lbAudioTracks.Name = "lbAudioTracks";
            lbAudioTracks.TabIndex = 8;
            lbAudioTracks.Size = new Size(190, 94);
            // 
            // lblSubtitleTracks
            // 
            lblSubtitleTracks.AutoSize = true;
            lblSubtitleTracks.Location = new Point(210, 483);
            lblSubtitleTracks.Name = "lblSubtitleTracks";
            lblSubtitleTracks.TabIndex = 9;
            lblSubtitleTracks.Text = "Subtitle tracks";
            // 
            // lbSubtitleTracks
            // 
            lbSubtitleTracks.CheckOnClick = true;
            lbSubtitleTracks.FormattingEnabled = true;
            lbSubtitleTracks.Location = new Point(210, 501);
            lbSubtitleTracks.Name = "lbSubtitleTracks";
            lbSubtitleTracks.TabIndex = 10;
            lbSubtitleTracks.Size = new Size(190, 94);
            // 
            // gbVideo
            // 
            gbVideo.Controls.Add(lblVideoCodec);
            gbVideo.Controls.Add(cbVideoCodec);
            gbVideo.Controls.Add(lblVideoProfile);
            gbVideo.Controls.Add(cbVideoProfile);
            gbVideo.Controls.Add(lblVideoBitDepth);
            gbVideo.Controls.Add(cbVideoBitDepth);
            gbVideo.Controls.Add(lblVideoResolution);
            gbVideo.Controls.Add(cbVideoResolution);
            gbVideo.Controls.Add(lblVideoWidth);
            gbVideo.Controls.Add(NudVideoWidth);
            gbVideo.Controls.Add(lblVideoHeight);
            gbVideo.Controls.Add(NudVideoHeight);
            gbVideo.Controls.Add(lblVideoAspectResolution);
            gbVideo.Controls.Add(cbVideoAspectResolution);
            gbVideo.Controls.Add(lblVideoFramerate);
            gbVideo.Controls.Add(cbVideoFramerate);
            gbVideo.Controls.Add(lblVideoTier);
            gbVideo.Controls.Add(cbVideoTier);
            gbVideo.Controls.Add(lblVideoLevel);
            gbVideo.Controls.Add(cbVideoLevel);
            gbVideo.Controls.Add(lblVideoMetadata);
            gbVideo.Controls.Add(cbVideoMetadata);
            gbVideo.Controls.Add(lblVideoQuality);
            gbVideo.Controls.Add(cbVideoQuality);
            gbVideo.Controls.Add(lblVideoBitrateMode);
            gbVideo.Controls.Add(cbVideoBitrateMode);
            gbVideo.Controls.Add(lblVideoAverageBitrate);
            gbVideo.Controls.Add(NudVideoAverageBitrate);
            gbVideo.Controls.Add(lblVideoMaxBitrate);
            gbVideo.Controls.Add(NudVideoMaxBitrate);
            gbVideo.Controls.Add(lblVideoMultiPass);
            gbVideo.Controls.Add(cbVideoMultiPass);
            gbVideo.Location = new Point(412, 9);
            gbVideo.Name = "gbVideo";
            gbVideo.TabIndex = 11;
            gbVideo.Size = new Size(576, 190);
            gbVideo.TabStop = false;
            gbVideo.Text = "Video";
            // 
            // lblVideoCodec
            // 
            lblVideoCodec.AutoSize = true;
            lblVideoCodec.Location = new Point(10, 25);
            lblVideoCodec.Name = "lblVideoCodec";
            lblVideoCodec.TabIndex = 0;
            lblVideoCodec.Text = "Codec";
            // 
            // cbVideoCodec
            // 
            cbVideoCodec.DropDownStyle = ComboBoxStyle.DropDownList;
            cbVideoCodec.FormattingEnabled = true;
            cbVideoCodec.Items.AddRange(new object[] { "h264", "hevc", "av1" });
            cbVideoCodec.Location = new Point(90, 22);
            cbVideoCodec.Name = "cbVideoCodec";
            cbVideoCodec.TabIndex = 1;
            cbVideoCodec.Size = new Size(96, 21);
            cbVideoCodec.SelectedIndexChanged += CbVideoCodec_SelectedIndexChanged;
            // 
            // lblVideoProfile
            // 
            lblVideoProfile.AutoSize = true;
            lblVideoProfile.Location = new Point(200, 25);
            lblVideoProfile.Name = "lblVideoProfile";
            lblVideoProfile.TabIndex = 2;
            lblVideoProfile.Text = "Profile";
            // 
            // cbVideoProfile
            // 
            cbVideoProfile.DropDownStyle = ComboBoxStyle.DropDownList;
            cbVideoProfile.FormattingEnabled = true;
            cbVideoProfile.Location = new Point(280, 22);
            cbVideoProfile.Name = "cbVideoProfile";
            cbVideoProfile.TabIndex = 3;
            cbVideoProfile.Size = new Size(96, 21);
            // 
            // lblVideoBitDepth
            // 
            lblVideoBitDepth.AutoSize = true;
            lblVideoBitDepth.Location = new Point(390, 25);
            lblVideoBitDepth.Name = "lblVideoBitDepth";
            lblVideoBitDepth.TabIndex = 4;
            lblVideoBitDepth.Text = "Bit depth";
            // 
            // cbVideoBitDepth
            // 
            cbVideoBitDepth.DropDownStyle = ComboBoxStyle.DropDownList;
            cbVideoBitDepth.FormattingEnabled = true;
            cbVideoBitDepth.Items.AddRange(new object[] { "8", "10" });
            cbVideoBitDepth.Location = new Point(470, 22);
            cbVideoBitDepth.Name = "cbVideoBitDepth";
            cbVideoBitDepth.TabIndex = 5;
            cbVideoBitDepth.Size = new Size(96, 21);
            // 
            // lblVideoResolution
            // 
            lblVideoResolution.AutoSize = true;
            lblVideoResolution.Location = new Point(10, 52);
            lblVideoResolution.Name = "lblVideoResolution";
            lblVideoResolution.TabIndex = 6;
            lblVideoResolution.Text = "Resolution";
            // 
            // cbVideoResolution
            // 
            cbVideoResolution.DropDownStyle = ComboBoxStyle.DropDownList;
            cbVideoResolution.FormattingEnabled = true;
            cbVideoResolution.Items.AddRange(new object[] { "Keep original", "480p", "576p", "720p", "1080p", "2160p", "4320p", "Custom" });
            cbVideoResolution.Location = new Point(90, 49);
            cbVideoResolution.Name = "cbVideoResolution";
            cbVideoResolution.TabIndex = 7;
            cbVideoResolution.Size = new Size(96, 21);
            // 
            // lblVideoWidth
            // 
            lblVideoWidth.AutoSize = true;
            lblVideoWidth.Location = new Point(200, 52);
            lblVideoWidth.Name = "lblVideoWidth";
            lblVideoWidth.TabIndex = 8;
            lblVideoWidth.Text = "Width";
            // 
            // NudVideoWidth
            // 
            NudVideoWidth.Location = new Point(280, 49);
            NudVideoWidth.Maximum = new decimal(new int[] { 7680, 0, 0, 0 });
            NudVideoWidth.Name = "NudVideoWidth";
            NudVideoWidth.TabIndex = 9;
            NudVideoWidth.Size = new Size(96, 20);
            // 
            // lblVideoHeight
            // 
            lblVideoHeight.AutoSize = true;
            lblVideoHeight.Location = new Point(390, 52);
            lblVideoHeight.Name = "lblVideoHeight";
            lblVideoHeight.TabIndex = 10;
            lblVideoHeight.Text = "Height";
            // 
            // NudVideoHeight
            // 
            NudVideoHeight.Location = new Point(470, 49);
            NudVideoHeight.Maximum = new decimal(new int[] { 4320, 0, 0, 0 });
            NudVideoHeight.Name = "NudVideoHeight";
            NudVideoHeight.TabIndex = 11;
            NudVideoHeight.Size = new Size(96, 20);
            // 
            // lblVideoAspectResolution
            // 
            lblVideoAspectResolution.AutoSize = true;
            lblVideoAspectResolution.Location = new Point(10, 79);
            lblVideoAspectResolution.Name = "lblVideoAspectResolution";
            lblVideoAspectResolution.TabIndex = 12;
            lblVideoAspectResolution.Text = "Aspect";
            // 
            // cbVideoAspectResolution
            // 
            cbVideoAspectResolution.DropDownStyle = ComboBoxStyle.DropDownList;
            cbVideoAspectResolution.FormattingEnabled = true;
            cbVideoAspectResolution.Items.AddRange(new object[] { "Keep", "Increase", "Decrease" });
            cbVideoAspectResolution.Location = new Point(90, 76);
            cbVideoAspectResolution.Name = "cbVideoAspectResolution";
            cbVideoAspectResolution.TabIndex = 13;
            cbVideoAspectResolution.Size = new Size(96, 21);
            // 
            // lblVideoFramerate
            // 
            lblVideoFramerate.AutoSize = true;
            lblVideoFramerate.Location = new Point(200, 79);
            lblVideoFramerate.Name = "lblVideoFramerate";
            lblVideoFramerate.TabIndex = 14;
            lblVideoFramerate.Text = "Frame rate";
            // 
            // cbVideoFramerate
            // 
            cbVideoFramerate.DropDownStyle = ComboBoxStyle.DropDownList;
            cbVideoFramerate.FormattingEnabled = true;
            cbVideoFramerate.Items.AddRange(new object[] { "Keep original", "23.976", "24", "25", "29.97", "30", "50", "59.94", "60" });
            cbVideoFramerate.Location = new Point(280, 76);
            cbVideoFramerate.Name = "cbVideoFramerate";
            cbVideoFramerate.TabIndex = 15;
            cbVideoFramerate.Size = new Size(96, 21);
            // 
            // lblVideoTier
            // 
            lblVideoTier.AutoSize = true;
            lblVideoTier.Location = new Point(390, 79);
            lblVideoTier.Name = "lblVideoTier";
            lblVideoTier.TabIndex = 16;
            lblVideoTier.Text = "Tier";
            // 
            // cbVideoTier
            // 
            cbVideoTier.DropDownStyle = ComboBoxStyle.DropDownList;
            cbVideoTier.FormattingEnabled = true;
            cbVideoTier.Items.AddRange(new object[] { "main", "high" });
            cbVideoTier.Location = new Point(470, 76);
            cbVideoTier.Name = "cbVideoTier";
            cbVideoTier.TabIndex = 17;
            cbVideoTier.Size = new Size(96, 21);
            // 
            // lblVideoLevel
            // 
            lblVideoLevel.AutoSize = true;
            lblVideoLevel.Location = new Point(10, 106);
            lblVideoLevel.Name = "lblVideoLevel";
            lblVideoLevel.TabIndex = 18;
            lblVideoLevel.Text = "Level";
            // 
            // cbVideoLevel
            // 
            cbVideoLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            cbVideoLevel.FormattingEnabled = true;
            cbVideoLevel.Items.AddRange(new object[] { "auto", "1", "2", "2.1", "3", "3.1", "4", "4.1", "5", "5.1", "5.2", "6", "6.1", "6.2" });
            cbVideoLevel.Location = new Point(90, 103);
            cbVideoLevel.Name = "cbVideoLevel";
            cbVideoLevel.TabIndex = 19;
            cbVideoLevel.Size = new Size(96, 21);
            // 
            // lblVideoMetadata
            // 
            lblVideoMetadata.AutoSize = true;
            lblVideoMetadata.Location = new Point(200, 106);
            lblVideoMetadata.Name = "lblVideoMetadata";
            lblVideoMetadata.TabIndex = 20;
            lblVideoMetadata.Text = "Metadata";
            // 
            // cbVideoMetadata
            // 
            cbVideoMetadata.DropDownStyle = ComboBoxStyle.DropDownList;
            cbVideoMetadata.FormattingEnabled = true;
            cbVideoMetadata.Items.AddRange(new object[] { "copy", "clear" });
            cbVideoMetadata.Location = new Point(280, 103);
            cbVideoMetadata.Name = "cbVideoMetadata";
            cbVideoMetadata.TabIndex = 21;
            cbVideoMetadata.Size = new Size(96, 21);
            // 
            // lblVideoQuality
            // 
            lblVideoQuality.AutoSize = true;
            lblVideoQuality.Location = new Point(390, 106);
            lblVideoQuality.Name = "lblVideoQuality";
            lblVideoQuality.TabIndex = 22;
            lblVideoQuality.Text = "Quality";
            // 
            // cbVideoQuality
            // 
            cbVideoQuality.DropDownStyle = ComboBoxStyle.DropDownList;
            cbVideoQuality.FormattingEnabled = true;
            cbVideoQuality.Items.AddRange(new object[] { "P1 (fastest)", "P2", "P3", "P4", "P5", "P6", "P7 (slowest)" });
            cbVideoQuality.Location = new Point(470, 103);
            cbVideoQuality.Name = "cbVideoQuality";
            cbVideoQuality.TabIndex = 23;
            cbVideoQuality.Size = new Size(96, 21);
            // 
            // lblVideoBitrateMode
            // 
            lblVideoBitrateMode.AutoSize = true;
            lblVideoBitrateMode.Location = new Point(10, 133);
            lblVideoBitrateMode.Name = "lblVideoBitrateMode";
            lblVideoBitrateMode.TabIndex = 24;
            lblVideoBitrateMode.Text = "Bitrate mode";
            // 
            // cbVideoBitrateMode
            // 
            cbVideoBitrateMode.DropDownStyle = ComboBoxStyle.DropDownList;
            cbVideoBitrateMode.FormattingEnabled = true;
            cbVideoBitrateMode.Items.AddRange(new object[] { "VBR", "CBR" });
            cbVideoBitrateMode.Location = new Point(90, 130);
            cbVideoBitrateMode.Name = "cbVideoBitrateMode";
            cbVideoBitrateMode.TabIndex = 25;
            cbVideoBitrateMode.Size = new Size(96, 21);
            // 
            // lblVideoAverageBitrate
            // 
            lblVideoAverageBitrate.AutoSize = true;
            lblVideoAverageBitrate.Location = new Point(200, 133);
            lblVideoAverageBitrate.Name = "lblVideoAverageBitrate";
            lblVideoAverageBitrate.TabIndex = 26;
            lblVideoAverageBitrate.Text = "Bitrate kb/s";
            // 
            // NudVideoAverageBitrate
            // 
            NudVideoAverageBitrate.Location = new Point(280, 130);
            NudVideoAverageBitrate.Maximum = new decimal(new int[] { 200000, 0, 0, 0 });
            NudVideoAverageBitrate.Name = "NudVideoAverageBitrate";
            NudVideoAverageBitrate.TabIndex = 27;
            NudVideoAverageBitrate.Size = new Size(96, 20);
            // 
            // lblVideoMaxBitrate
            // 
            lblVideoMaxBitrate.AutoSize = true;
            lblVideoMaxBitrate.Location = new Point(390, 133);
            lblVideoMaxBitrate.Name = "lblVideoMaxBitrate";
            lblVideoMaxBitrate.TabIndex = 28;
            lblVideoMaxBitrate.Text = "Max kb/s";
            // 
            // NudVideoMaxBitrate
            // 
            NudVideoMaxBitrate.Location = new Point(470, 130);
            NudVideoMaxBitrate.Maximum = new decimal(new int[] { 200000, 0, 0, 0 });
            NudVideoMaxBitrate.Name = "NudVideoMaxBitrate";
            NudVideoMaxBitrate.TabIndex = 29;
            NudVideoMaxBitrate.Size = new Size(96, 20);
            // 
            // lblVideoMultiPass
            // 
            lblVideoMultiPass.AutoSize = true;
            lblVideoMultiPass.Location = new Point(10, 160);
            lblVideoMultiPass.Name = "lblVideoMultiPass";
            lblVideoMultiPass.TabIndex = 30;
            lblVideoMultiPass.Text = "Multipass";
            // 
            // cbVideoMultiPass
            // 
            cbVideoMultiPass.DropDownStyle = ComboBoxStyle.DropDownList;
            cbVideoMultiPass.FormattingEnabled = true;
            cbVideoMultiPass.Items.AddRange(new object[] { "none", "2-pass quarter", "2-pass full" });
            cbVideoMultiPass.Location = new Point(90, 157);
            cbVideoMultiPass.Name = "cbVideoMultiPass";
            cbVideoMultiPass.TabIndex = 31;
            cbVideoMultiPass.Size = new Size(96, 21);
            // 
            // gbAudio
            // 
            gbAudio.Controls.Add(lblAudioCodec);
            gbAudio.Controls.Add(cbAudioCodec);
            gbAudio.Controls.Add(lblAudioBitrate);
            gbAudio.Controls.Add(cbAudioBitrate);
            gbAudio.Controls.Add(lblAudioChannels);
            gbAudio.Controls.Add(cbAudioChannels);
            gbAudio.Controls.Add(lblAudioVolume);
            gbAudio.Controls.Add(NudAudioVolume);
            gbAudio.Controls.Add(lblAudioMetadata);
            gbAudio.Controls.Add(cbAudioMetadata);
            gbAudio.Location = new Point(412, 205);
            gbAudio.Name = "gbAudio";
            gbAudio.TabIndex = 12;
            gbAudio.Size = new Size(576, 82);
            gbAudio.TabStop = false;
            gbAudio.Text = "Audio";
            // 
            // lblAudioCodec
            // 
            lblAudioCodec.AutoSize = true;
            lblAudioCodec.Location = new Point(10, 25);
            lblAudioCodec.Name = "lblAudioCodec";
            lblAudioCodec.TabIndex = 0;
            lblAudioCodec.Text = "Codec";
            // 
            // cbAudioCodec
            // 
            cbAudioCodec.DropDownStyle = ComboBoxStyle.DropDownList;
            cbAudioCodec.FormattingEnabled = true;
            cbAudioCodec.Items.AddRange(new object[] { "copy", "aac", "ac3", "eac3", "mp3", "opus" });
            cbAudioCodec.Location = new Point(90, 22);
            cbAudioCodec.Name = "cbAudioCodec";
            cbAudioCodec.TabIndex = 1;
            cbAudioCodec.Size = new Size(96, 21);
            cbAudioCodec.SelectedIndexChanged += CbAudioCodec_SelectedIndexChanged;
            // 
            // lblAudioBitrate
            // 
            lblAudioBitrate.AutoSize = true;
            lblAudioBitrate.Location = new Point(200, 25);
            lblAudioBitrate.Name = "lblAudioBitrate";
            lblAudioBitrate.TabIndex = 2;
            lblAudioBitrate.Text = "Bitrate kb/s";
            // 
            // cbAudioBitrate
            // 
            cbAudioBitrate.DropDownStyle = ComboBoxStyle.DropDownList;
            cbAudioBitrate.FormattingEnabled = true;
            cbAudioBitrate.Location = new Point(280, 22);
            cbAudioBitrate.Name = "cbAudioBitrate";
            cbAudioBitrate.TabIndex = 3;
            cbAudioBitrate.Size = new Size(96, 21);
            // 
            // lblAudioChannels
            // 
            lblAudioChannels.AutoSize = true;
            lblAudioChannels.Location = new Point(390, 25);
            lblAudioChannels.Name = "lblAudioChannels";
            lblAudioChannels.TabIndex = 4;
            lblAudioChannels.Text = "Channels";
            // 
            // cbAudioChannels
            // 
            cbAudioChannels.DropDownStyle = ComboBoxStyle.DropDownList;
            cbAudioChannels.FormattingEnabled = true;
            cbAudioChannels.Items.AddRange(new object[] { "", "mono", "stereo", "5.1", "7.1" });
            cbAudioChannels.Location = new Point(470, 22);
            cbAudioChannels.Name = "cbAudioChannels";
            cbAudioChannels.TabIndex = 5;
            cbAudioChannels.Size = new Size(96, 21);
            // 
            // lblAudioVolume
            // 
            lblAudioVolume.AutoSize = true;
            lblAudioVolume.Location = new Point(10, 52);
            lblAudioVolume.Name = "lblAudioVolume";
            lblAudioVolume.TabIndex = 6;
            lblAudioVolume.Text = "Volume";
            // 
            // NudAudioVolume
            // 
            NudAudioVolume.DecimalPlaces = 1;
            NudAudioVolume.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            NudAudioVolume.Location = new Point(90, 49);
            NudAudioVolume.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            NudAudioVolume.Name = "NudAudioVolume";
            NudAudioVolume.TabIndex = 7;
            NudAudioVolume.Size = new Size(96, 20);
            // 
            // lblAudioMetadata
            // 
            lblAudioMetadata.AutoSize = true;
            lblAudioMetadata.Location = new Point(200, 52);
            lblAudioMetadata.Name = "lblAudioMetadata";
            lblAudioMetadata.TabIndex = 8;
            lblAudioMetadata.Text = "Metadata";
            // 
            // cbAudioMetadata
            // 
            cbAudioMetadata.DropDownStyle = ComboBoxStyle.DropDownList;
            cbAudioMetadata.FormattingEnabled = true;
            cbAudioMetadata.Items.AddRange(new object[] { "copy", "clear" });
            cbAudioMetadata.Location = new Point(280, 49);
            cbAudioMetadata.Name = "cbAudioMetadata";
            cbAudioMetadata.TabIndex = 9;
            cbAudioMetadata.Size = new Size(96, 21);
            // 
            // gbChapters
            // 
            gbChapters.Controls.Add(cbChaptersCopy);
            gbChapters.Controls.Add(cbChapterNoTrim);
            gbChapters.Controls.Add(cbKeyOnChapter);
            gbChapters.Controls.Add(lblChapterFile);
            gbChapters.Controls.Add(txtChapterFile);
            gbChapters.Controls.Add(btnBrowseChapterFile);
            gbChapters.Location = new Point(412, 293);
            gbChapters.Name = "gbChapters";
            gbChapters.TabIndex = 13;
            gbChapters.Size = new Size(576, 82);
            gbChapters.TabStop = false;
            gbChapters.Text = "Chapters";
            // 
            // cbChaptersCopy
            // 
            cbChaptersCopy.AutoSize = true;
            cbChaptersCopy.Checked = true;
            cbChaptersCopy.CheckState = CheckState.Checked;
            cbChaptersCopy.Location = new Point(10, 24);
            cbChaptersCopy.Name = "cbChaptersCopy";
            cbChaptersCopy.TabIndex = 0;
            cbChaptersCopy.Text = "Copy chapters";
            cbChaptersCopy.UseVisualStyleBackColor = true;
            // 
            // cbChapterNoTrim
            // 
            cbChapterNoTrim.AutoSize = true;
            cbChapterNoTrim.Location = new Point(200, 24);
            cbChapterNoTrim.Name = "cbChapterNoTrim";
            cbChapterNoTrim.TabIndex = 1;
            cbChapterNoTrim.Text = "No trim";
            cbChapterNoTrim.UseVisualStyleBackColor = true;
            // 
            // cbKeyOnChapter
            // 
            cbKeyOnChapter.AutoSize = true;
            cbKeyOnChapter.Location = new Point(390, 24);
            cbKeyOnChapter.Name = "cbKeyOnChapter";
            cbKeyOnChapter.TabIndex = 2;
            cbKeyOnChapter.Text = "Key frame on chapter";
            cbKeyOnChapter.UseVisualStyleBackColor = true;
            // 
            // lblChapterFile
            // 
            lblChapterFile.AutoSize = true;
            lblChapterFile.Location = new Point(10, 52);
            lblChapterFile.Name = "lblChapterFile";
            lblChapterFile.TabIndex = 3;
            lblChapterFile.Text = "Chapter file";
            // 
            // txtChapterFile
            // 
            txtChapterFile.Location = new Point(90, 49);
            txtChapterFile.Name = "txtChapterFile";
            txtChapterFile.TabIndex = 4;
            txtChapterFile.Size = new Size(380, 20);
            // 
            // btnBrowseChapterFile
            // 
            btnBrowseChapterFile.Location = new Point(476, 47);
            btnBrowseChapterFile.Name = "btnBrowseChapterFile";
            btnBrowseChapterFile.TabIndex = 5;
            btnBrowseChapterFile.Size = new Size(90, 24);
            btnBrowseChapterFile.Text = "Browse";
            btnBrowseChapterFile.UseVisualStyleBackColor = true;
            btnBrowseChapterFile.Click += BtnBrowseChapterFile_Click;
            // 
            // gbSubtitles
            // 
            gbSubtitles.Controls.Add(cbSubtitleCopy);
            gbSubtitles.Controls.Add(lblSubtitleMetadata);
            gbSubtitles.Controls.Add(cbSubtitleMetadata);
            gbSubtitles.Location = new Point(412, 381);
            gbSubtitles.Name = "gbSubtitles";
            gbSubtitles.TabIndex = 14;
            gbSubtitles.Size = new Size(576, 55);
            gbSubtitles.TabStop = false;
            gbSubtitles.Text = "Subtitles";
            // 
            // cbSubtitleCopy
            // 
            cbSubtitleCopy.AutoSize = true;
            cbSubtitleCopy.Checked = true;
            cbSubtitleCopy.CheckState = CheckState.Checked;
            cbSubtitleCopy.Location = new Point(10, 24);
            cbSubtitleCopy.Name = "cbSubtitleCopy";
            cbSubtitleCopy.TabIndex = 0;
            cbSubtitleCopy.Text = "Copy subtitles";
            cbSubtitleCopy.UseVisualStyleBackColor = true;
            // 
            // lblSubtitleMetadata
            // 
            lblSubtitleMetadata.AutoSize = true;
            lblSubtitleMetadata.Location = new Point(200, 25);
            lblSubtitleMetadata.Name = "lblSubtitleMetadata";
            lblSubtitleMetadata.TabIndex = 1;
            lblSubtitleMetadata.Text = "Metadata";
            // 
            // cbSubtitleMetadata
            // 
            cbSubtitleMetadata.DropDownStyle = ComboBoxStyle.DropDownList;
            cbSubtitleMetadata.FormattingEnabled = true;
            cbSubtitleMetadata.Items.AddRange(new object[] { "copy", "clear" });
            cbSubtitleMetadata.Location = new Point(280, 22);
            cbSubtitleMetadata.Name = "cbSubtitleMetadata";
            cbSubtitleMetadata.TabIndex = 2;
            cbSubtitleMetadata.Size = new Size(96, 21);
            // 
            // gbMisc
            // 
            gbMisc.Controls.Add(lblContainer);
            gbMisc.Controls.Add(cbContainer);
            gbMisc.Controls.Add(lblColorMatrix);
            gbMisc.Controls.Add(cbColorMatrix);
            gbMisc.Controls.Add(lblTransfer);
            gbMisc.Controls.Add(cbTransfer);
            gbMisc.Controls.Add(lblColorPrim);
            gbMisc.Controls.Add(cbColorPrim);
            gbMisc.Controls.Add(lblChromaLoc);
            gbMisc.Controls.Add(cbChromaLoc);
            gbMisc.Controls.Add(lblLookahead);
            gbMisc.Controls.Add(cbLookahead);
            gbMisc.Controls.Add(lblInterlace);
            gbMisc.Controls.Add(cbInterlace);
            gbMisc.Controls.Add(btnColorspace);
            gbMisc.Location = new Point(412, 442);
            gbMisc.Name = "gbMisc";
            gbMisc.TabIndex = 15;
            gbMisc.Size = new Size(576, 109);
            gbMisc.TabStop = false;
            gbMisc.Text = "Misc";
            // 
            // lblContainer
            // 
            lblContainer.AutoSize = true;
            lblContainer.Location = new Point(10, 25);
            lblContainer.Name = "lblContainer";
            lblContainer.TabIndex = 0;
            lblContainer.Text = "Container";
            // 
            // cbContainer
            // 
            cbContainer.DropDownStyle = ComboBoxStyle.DropDownList;
            cbContainer.FormattingEnabled = true;
            cbContainer.Items.AddRange(new object[] { "mkv", "mp4" });
            cbContainer.Location = new Point(90, 22);
            cbContainer.Name = "cbContainer";
            cbContainer.TabIndex = 1;
            cbContainer.Size = new Size(96, 21);
            // 
            // lblColorMatrix
            // 
            lblColorMatrix.AutoSize = true;
            lblColorMatrix.Location = new Point(200, 25);
            lblColorMatrix.Name = "lblColorMatrix";
            lblColorMatrix.TabIndex = 2;
            lblColorMatrix.Text = "Color matrix";
            // 
            // cbColorMatrix
            // 
            cbColorMatrix.DropDownStyle = ComboBoxStyle.DropDownList;
            cbColorMatrix.FormattingEnabled = true;
            cbColorMatrix.Items.AddRange(new object[] { "", "bt709", "smpte170m", "bt470bg", "smpte240m", "YCgCo", "fcc", "GBR", "bt2020nc", "bt2020c", "auto" });
            cbColorMatrix.Location = new Point(280, 22);
            cbColorMatrix.Name = "cbColorMatrix";
            cbColorMatrix.TabIndex = 3;
            cbColorMatrix.Size = new Size(96, 21);
            // 
            // lblTransfer
            // 
            lblTransfer.AutoSize = true;
            lblTransfer.Location = new Point(390, 25);
            lblTransfer.Name = "lblTransfer";
            lblTransfer.TabIndex = 4;
            lblTransfer.Text = "Transfer";
            // 
            // cbTransfer
            // 
            cbTransfer.DropDownStyle = ComboBoxStyle.DropDownList;
            cbTransfer.FormattingEnabled = true;
            cbTransfer.Items.AddRange(new object[] { "", "bt709", "smpte170m", "bt470m", "bt470bg", "smpte240m", "linear", "log100", "log316", "iec61966-2-4", "iec61966-2-1", "bt2020-10", "bt2020-12", "smpte2084", "arib-std-b67", "auto" });
            cbTransfer.Location = new Point(470, 22);
            cbTransfer.Name = "cbTransfer";
            cbTransfer.TabIndex = 5;
            cbTransfer.Size = new Size(96, 21);
            // 
            // lblColorPrim
            // 
            lblColorPrim.AutoSize = true;
            lblColorPrim.Location = new Point(10, 52);
            lblColorPrim.Name = "lblColorPrim";
            lblColorPrim.TabIndex = 6;
            lblColorPrim.Text = "Color prim";
            // 
            // cbColorPrim
            // 
            cbColorPrim.DropDownStyle = ComboBoxStyle.DropDownList;
            cbColorPrim.FormattingEnabled = true;
            cbColorPrim.Items.AddRange(new object[] { "", "bt709", "smpte170m", "bt470m", "bt470bg", "smpte240m", "film", "bt2020", "auto" });
            cbColorPrim.Location = new Point(90, 49);
            cbColorPrim.Name = "cbColorPrim";
            cbColorPrim.TabIndex = 7;
            cbColorPrim.Size = new Size(96, 21);
            // 
            // lblChromaLoc
            // 
            lblChromaLoc.AutoSize = true;
            lblChromaLoc.Location = new Point(200, 52);
            lblChromaLoc.Name = "lblChromaLoc";
            lblChromaLoc.TabIndex = 8;
            lblChromaLoc.Text = "Chroma loc";
            // 
            // cbChromaLoc
            // 
            cbChromaLoc.DropDownStyle = ComboBoxStyle.DropDownList;
            cbChromaLoc.FormattingEnabled = true;
            cbChromaLoc.Items.AddRange(new object[] { "", "0", "1", "2", "3", "4", "5", "auto" });
            cbChromaLoc.Location = new Point(280, 49);
            cbChromaLoc.Name = "cbChromaLoc";
            cbChromaLoc.TabIndex = 9;
            cbChromaLoc.Size = new Size(96, 21);
            // 
            // lblLookahead
            // 
            lblLookahead.AutoSize = true;
            lblLookahead.Location = new Point(390, 52);
            lblLookahead.Name = "lblLookahead";
            lblLookahead.TabIndex = 10;
            lblLookahead.Text = "Lookahead";
            // 
            // cbLookahead
            // 
            cbLookahead.DropDownStyle = ComboBoxStyle.DropDownList;
            cbLookahead.FormattingEnabled = true;
            cbLookahead.Items.AddRange(new object[] { "", "8", "16", "24", "32" });
            cbLookahead.Location = new Point(470, 49);
            cbLookahead.Name = "cbLookahead";
            cbLookahead.TabIndex = 11;
            cbLookahead.Size = new Size(96, 21);
            // 
            // lblInterlace
            // 
            lblInterlace.AutoSize = true;
            lblInterlace.Location = new Point(10, 79);
            lblInterlace.Name = "lblInterlace";
            lblInterlace.TabIndex = 12;
            lblInterlace.Text = "Interlace";
            // 
            // cbInterlace
            // 
            cbInterlace.DropDownStyle = ComboBoxStyle.DropDownList;
            cbInterlace.FormattingEnabled = true;
            cbInterlace.Items.AddRange(new object[] { "", "tff", "bff" });
            cbInterlace.Location = new Point(90, 76);
            cbInterlace.Name = "cbInterlace";
            cbInterlace.TabIndex = 13;
            cbInterlace.Size = new Size(96, 21);
            // 
            // btnColorspace
            // 
            btnColorspace.Location = new Point(280, 74);
            btnColorspace.Name = "btnColorspace";
            btnColorspace.TabIndex = 14;
            btnColorspace.Size = new Size(286, 24);
            btnColorspace.Text = "Colorspace conversion...";
            btnColorspace.UseVisualStyleBackColor = true;
            btnColorspace.Click += BtnColorspace_Click;
            // 
            // lblColorTheme
            // 
            lblColorTheme.AutoSize = true;
            lblColorTheme.Location = new Point(12, 615);
            lblColorTheme.Name = "lblColorTheme";
            lblColorTheme.TabIndex = 16;
            lblColorTheme.Text = "Theme";
            // 
            // cbColorTheme
            // 
            cbColorTheme.DropDownStyle = ComboBoxStyle.DropDownList;
            cbColorTheme.FormattingEnabled = true;
            cbColorTheme.Items.AddRange(new object[] { "Light", "Dark" });
            cbColorTheme.Location = new Point(60, 612);
            cbColorTheme.Name = "cbColorTheme";
            cbColorTheme.TabIndex = 17;
            cbColorTheme.Size = new Size(96, 21);
            cbColorTheme.SelectedIndexChanged += CbColorTheme_SelectedIndexChanged;
            // 
            // btnLoadProfile
            // 
            btnLoadProfile.Location = new Point(412, 607);
            btnLoadProfile.Name = "btnLoadProfile";
            btnLoadProfile.TabIndex = 18;
            btnLoadProfile.Size = new Size(100, 30);
            btnLoadProfile.Text = "Load profile";
            btnLoadProfile.UseVisualStyleBackColor = true;
            btnLoadProfile.Click += BtnLoadProfile_Click;
            // 
            // btnSaveProfile
            // 
            btnSaveProfile.Location = new Point(518, 607);
            btnSaveProfile.Name = "btnSaveProfile";
            btnSaveProfile.TabIndex = 19;
            btnSaveProfile.Size = new Size(100, 30);
            btnSaveProfile.Text = "Save profile";
            btnSaveProfile.UseVisualStyleBackColor = true;
            btnSaveProfile.Click += BtnSaveProfile_Click;
            // 
            // btnSettings
            // 
            btnSettings.Location = new Point(624, 607);
            btnSettings.Name = "btnSettings";
            btnSettings.TabIndex = 20;
            btnSettings.Size = new Size(80, 30);
            btnSettings.Text = "Settings";
            btnSettings.UseVisualStyleBackColor = true;
            btnSettings.Click += BtnSettings_Click;
            // 
            // btnAbout
            // 
            btnAbout.Location = new Point(710, 607);
            btnAbout.Name = "btnAbout";
            btnAbout.TabIndex = 21;
            btnAbout.Size = new Size(80, 30);
            btnAbout.Text = "About";
            btnAbout.UseVisualStyleBackColor = true;
            btnAbout.Click += BtnAbout_Click;
            // 
            // btnConvert
            // 
            btnConvert.FlatStyle = FlatStyle.Flat;
            btnConvert.Image = Resources.ico_convert;
            btnConvert.ImageAlign = ContentAlignment.MiddleLeft;
            btnConvert.Location = new Point(838, 601);
            btnConvert.Name = "btnConvert";
            btnConvert.TabIndex = 22;
            btnConvert.Size = new Size(150, 36);
            btnConvert.Text = "Convert";
            btnConvert.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnConvert.UseVisualStyleBackColor = true;
            btnConvert.Click += BtnConvert_Click;
            // 
            // Form1
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1000, 649);
            Controls.Add(btnConvert);
            Controls.Add(btnAbout);
            Controls.Add(btnSettings);
            Controls.Add(btnSaveProfile);
            Controls.Add(btnLoadProfile);
            Controls.Add(cbColorTheme);
            Controls.Add(lblColorTheme);
            Controls.Add(gbMisc);
            Controls.Add(gbSubtitles);
            Controls.Add(gbChapters);
            Controls.Add(gbAudio);
            Controls.Add(gbVideo);
            Controls.Add(lbSubtitleTracks);
            Controls.Add(lblSubtitleTracks);
            Controls.Add(lbAudioTracks);
            Controls.Add(lblAudioTracks);
            Controls.Add(rtbMediaInfo);
            Controls.Add(lblMediaInfo);
            Controls.Add(btnClearInputFiles);
            Controls.Add(btnRemoveInputFile);
            Controls.Add(btnOpenFiles);
            Controls.Add(lbInputFiles);
            Controls.Add(lblInputFiles);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "Form1";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "RenbeTix";
            FormClosing += Form1_FormClosing;
            Load += Form1_Load;
            gbVideo.ResumeLayout(false);
            gbVideo.PerformLayout();
            gbAudio.ResumeLayout(false);
            gbAudio.PerformLayout();
            gbChapters.ResumeLayout(false);
            gbChapters.PerformLayout();
            gbSubtitles.ResumeLayout(false);
            gbSubtitles.PerformLayout();
            gbMisc.ResumeLayout(false);
            gbMisc.PerformLayout();
            ((ISupportInitialize)NudVideoWidth).EndInit();
            ((ISupportInitialize)NudVideoHeight).EndInit();
            ((ISupportInitialize)NudVideoAverageBitrate).EndInit();
            ((ISupportInitialize)NudVideoMaxBitrate).EndInit();
            ((ISupportInitialize)NudAudioVolume).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
