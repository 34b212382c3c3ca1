/*
 * Drives Form1 and its dialogs the way a user would, by finding controls by name with
 * TestFolder.Find, and checks what reaches settings.xml, the last-used profile, the media info
 * box, the command line from BuildCommandLine and the encoder's output files. Each test starts
 * from the fresh working folder and sample copy that TestFolder makes, so a Settings written at
 * the top of a test is what the next new Form1 reads. Dialogs opened by a button are answered
 * through AnswerDialog, and OnlyFile also checks that the input list holds exactly one file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using RenbeTix.MediaInfo;
using RenbeTix.Vpp_Colorspace;
using Xunit;

namespace RenbeTix.Tests
{
    public class Form1Tests : TestFolder
    {
        /// <summary>
        /// Single throws unless the input list holds exactly one item, so every call also asserts
        /// that count.
        /// </summary>
        private static MediaInfoObject OnlyFile(Form1 form)
        {
            return Find<ListBox>(form, "lbInputFiles").Items.Cast<MediaInfoObject>().Single();
        }

        /// <summary>
        /// Clicks a button that shows a dialog of type T and, once the dialog is open, answers it.
        /// </summary>
        private static void AnswerDialog<T>(Button opener, Action<T> answer) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread's message loop, so it is started before
            // the click and still fires while a modal dialog opened by the click runs its own
            // loop; every 200 ms it looks for an open form of type T.
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) =>
                {
                    var window = Application.OpenForms.OfType<T>().FirstOrDefault();
                    if (window == null)
                        return;
                    // Stopping before answering keeps later ticks from answering the same window
                    // again while the answer is still clicking through it.
                    timer.Stop();
                    answer(window);
                };
                timer.Start();
                opener.PerformClick();
            }
        }

        [Fact]
        public void StartWritesDefaultSettingsAndRestoresThemeAndLastUsedProfile()
        {
            // With no settings.xml in the fresh folder, constructing the form alone writes the
            // default settings, whose theme leaves the standard light back colour.
            using (var form = new Form1())
            {
                Assert.True(File.Exists("settings.xml"));
                Assert.Equal(SystemColors.Control, form.BackColor);
            }

            // Dark theme plus SaveLastUsedProfile: closing the next window should store its
            // control values for the one after it.
            new Settings { ColorTheme = "Dark", SaveLastUsedProfile = true }.WriteSettingsFile();
            using (var form = new Form1())
            {
                // Showing gives the form a window handle; without one, Close only disposes the
                // form and no closing event runs, so the profile checked next would not be
                // written.
                form.Show();
                Find<ComboBox>(form, "cbVideoCodec").Text = "hevc";
                form.Close();
            }

            Assert.True(File.Exists(Form1.LastUsedProfileFile));
            using (var form = new Form1())
            {
                // Both the theme and the codec chosen before the close come back in a window built
                // from the same folder.
                Assert.Equal(Color.FromArgb(18, 18, 18), form.BackColor);
                Assert.Equal("hevc", Find<ComboBox>(form, "cbVideoCodec").Text);
            }
        }

        [Fact]
        public void AddedFolderJoinsTheListAndShowsEachTracksOwnInfo()
        {
            // The video sits in a sub-folder of the folder passed to AddFiles, beside a text file
            // one level up, so the search must go into sub-folders and keep only the video.
            Directory.CreateDirectory(Path.Combine(Folder, "in", "sub"));
            // The second audio track's language tag "ger" becomes "mul" (several languages),
            // which is no culture name.
            var bytes = File.ReadAllBytes(Sample);
            // Encoding.ASCII maps each byte to exactly one char, so the char index of the first
            // "ger" is also its byte offset, and writing three bytes there keeps the file's length
            // and layout.
            Encoding.ASCII.GetBytes("mul").CopyTo(bytes, Encoding.ASCII.GetString(bytes).IndexOf("ger", StringComparison.Ordinal));
            File.WriteAllBytes(Path.Combine(Folder, "in", "sub", "sample.mkv"), bytes);
            File.WriteAllText(Path.Combine(Folder, "in", "notes.txt"), "not a video");

            using (var form = new Form1())
            {
                form.AddFiles(new[] { Path.Combine(Folder, "in") });

                Assert.Equal("sample.mkv", OnlyFile(form).FileName);
                var info = Find<RichTextBox>(form, "rtbMediaInfo").Text;
                // The frame rate is read with a decimal point under any locale.
                Assert.Contains("25.000 fps", info);
                // A known tag is shown as its language name, while "mul" is expected to appear as
                // the raw tag.
                Assert.Contains("Audio 1: English, ", info);
                Assert.Contains("Audio 2: mul, ", info);
                // Only the second audio track has a title, and only it shows one.
                Assert.DoesNotMatch("Audio 1:[^\n]*\nTitle", info);
                Assert.Contains("\nTitle: Commentary", info.Substring(info.IndexOf("Audio 2:")));
                // Right after adding, two audio tracks and one subtitle track are expected to be
                // checked.
                Assert.Equal(2, Find<CheckedListBox>(form, "lbAudioTracks").CheckedItems.Count);
                Assert.Equal(1, Find<CheckedListBox>(form, "lbSubtitleTracks").CheckedItems.Count);
            }
        }

        [Fact]
        public void CommandLineIsBuiltFromTheControlsAndTheCheckedTracks()
        {
            using (var form = new Form1())
            {
                form.AddFiles(new[] { Sample });
                Find<ComboBox>(form, "cbVideoCodec").Text = "hevc";
                // The 720p choice is expected as "--output-res 1280x-2": a width of 1280 with the
                // height passed on as -2.
                Find<ComboBox>(form, "cbVideoResolution").Text = "720p";
                // The label "P7 (slowest)" is expected to reach the command line cut down to
                // "--preset P7".
                Find<ComboBox>(form, "cbVideoQuality").Text = "P7 (slowest)";
                Find<NumericUpDown>(form, "NudVideoAverageBitrate").Value = 3000;
                Find<ComboBox>(form, "cbAudioCodec").Text = "aac";
                Find<ComboBox>(form, "cbSubtitleMetadata").Text = "clear";
                // With the first audio track unchecked, the audio options below name only track 2,
                // as "2?aac" and "2?192".
                Find<CheckedListBox>(form, "lbAudioTracks").SetItemChecked(0, false);

                // The false argument asks for the command line from the checked tracks; the batch
                // test passes true, where the preferred languages choose the tracks instead.
                var cmd = form.BuildCommandLine(OnlyFile(form), false);

                // The output goes beside the input, where sample.mkv is taken, so it is numbered.
                Assert.Equal("--codec hevc --output-res 1280x-2 --output-depth 8 --tier main --video-metadata 1?copy --preset P7 --vbr 3000 "
                    + "--audio-codec 2?aac --audio-bitrate 2?192 --chapter-copy --sub-copy 1 --sub-metadata 1?clear "
                    + "-i \"" + Sample + "\" -o \"" + Folder + "\\sample (1).mkv\"", cmd);

                // Neither copied nor read from a file: no chapter option at all.
                Find<CheckBox>(form, "cbChaptersCopy").Checked = false;
                Assert.DoesNotContain("--chapter", form.BuildCommandLine(OnlyFile(form), false));
            }
        }

        [Fact]
        public void BatchModeTakesThePreferredLanguageTracks()
        {
            // Only German is preferred and tracks with no language tag are left out, so the choice
            // rests on the language tags alone.
            new Settings { PreferredLanguages = new List<string> { "de" }, IncludeUndefinedLanguages = false }.WriteSettingsFile();
            File.Copy(Sample, Path.Combine(Folder, "second.mkv"));
            using (var form = new Form1())
            {
                form.AddFiles(new[] { Sample, Path.Combine(Folder, "second.mkv") });
                var mediaObject = Find<ListBox>(form, "lbInputFiles").Items.Cast<MediaInfoObject>().First();

                var cmd = form.BuildCommandLine(mediaObject, true);

                // Audio track 2 is the one tagged "ger" in the sample, which is expected to match
                // "de" and be copied, while no subtitle track passes the filter.
                Assert.Contains("--audio-copy 2 ", cmd);
                Assert.DoesNotContain("--sub-copy", cmd);
            }
        }

        [Fact]
        public void SavedProfileLoadsBackIntoANewWindow()
        {
            // The command line built before saving is the reference that the reloaded window must
            // reproduce exactly.
            string saved;
            using (var form = new Form1())
            {
                form.AddFiles(new[] { Sample });
                Find<ComboBox>(form, "cbVideoCodec").Text = "hevc";
                Find<ComboBox>(form, "cbVideoProfile").Text = "main10";
                Find<ComboBox>(form, "cbVideoResolution").Text = "Custom";
                Find<NumericUpDown>(form, "NudVideoWidth").Value = 1280;
                Find<NumericUpDown>(form, "NudVideoHeight").Value = 720;
                Find<ComboBox>(form, "cbAudioCodec").Text = "opus";
                Find<ComboBox>(form, "cbAudioBitrate").Text = "128";
                Find<NumericUpDown>(form, "NudAudioVolume").Value = 1.5m;
                Find<CheckBox>(form, "cbKeyOnChapter").Checked = true;
                Find<ComboBox>(form, "cbContainer").Text = "mp4";
                saved = form.BuildCommandLine(OnlyFile(form), false);
                form.SaveProfile("profile.ini");
            }

            // A new window starts from default controls, so any option the profile fails to
            // restore would change the command line.
            using (var form = new Form1())
            {
                form.AddFiles(new[] { Sample });
                form.LoadProfile("profile.ini");
                Assert.Equal(saved, form.BuildCommandLine(OnlyFile(form), false));
            }
            // Custom resolution gives 1280x720 from the two boxes, and with both audio tracks
            // still checked each gets its own codec and bitrate, while the volume 1.5 becomes one
            // audio filter.
            Assert.Contains("--codec hevc --profile main10 --output-res 1280x720 ", saved);
            Assert.Contains("--audio-codec 1?opus --audio-codec 2?opus --audio-bitrate 1?128 --audio-bitrate 2?128 --audio-filter volume=1.5 ", saved);
            // The mp4 container changes the extension; no sample.mp4 exists, so the name is not
            // numbered.
            Assert.EndsWith("sample.mp4\"", saved);
        }

        [Fact]
        public void RemovedAndClearedFilesLeaveTheListAndAreNotEncoded()
        {
            var second = Path.Combine(Folder, "second.mkv");
            File.Copy(Sample, second);
            using (var form = new Form1())
            {
                form.Show();
                form.AddFiles(new[] { Sample, second });
                var list = Find<ListBox>(form, "lbInputFiles");
                // Index 1 is second.mkv, the later of the two added, so removing it leaves
                // sample.mkv.
                list.SelectedIndex = 1;
                Find<Button>(form, "btnRemoveInputFile").PerformClick();
                Assert.Equal("sample.mkv", OnlyFile(form).FileName);

                Find<Button>(form, "btnClearInputFiles").PerformClick();
                Assert.Empty(list.Items);
                // Converting an empty list must start nothing: an encode of sample.mkv beside its
                // input would appear as "sample (1).mkv", as the command-line test shows.
                Find<Button>(form, "btnConvert").PerformClick();
            }
            Assert.Empty(Directory.GetFiles(Folder, "* (1).mkv"));
        }

        [Fact]
        public void ColorspaceChosenInItsWindowReachesTheCommandLineWithDecimalPoints()
        {
            var culture = CultureInfo.CurrentCulture;
            // Swedish formatting writes decimals with a comma, so a number formatted with the
            // current culture would read 0,22 instead of the expected 0.22.
            CultureInfo.CurrentCulture = new CultureInfo("sv-SE");
            try
            {
                using (var form = new Form1())
                {
                    form.Show();
                    // The colorspace is chosen before any file is added, so the form must keep the
                    // choice and apply it to files added later.
                    AnswerDialog<ColorspaceWindow>(Find<Button>(form, "btnColorspace"), window =>
                    {
                        Find<RadioButton>(window, "rbHdr2Sdr").Checked = true;
                        Find<RadioButton>(window, "rbHdrHable").Checked = true;
                        Find<Button>(window, "btnOk").PerformClick();
                    });

                    form.AddFiles(new[] { Sample });
                    // Choosing Hable tone mapping is expected to bring its full set of parameters,
                    // not only the curve name.
                    Assert.Contains("--vpp-colorspace hdr2sdr=hable,source_peak=1000,ldr_nits=100,a=0.22,b=0.3,c=0.1,d=0.2,e=0.01,f=0.3 ",
                        form.BuildCommandLine(OnlyFile(form), false));
                }
            }
            finally
            {
                // Restoring the culture keeps the Swedish setting from leaking into later tests on
                // the same thread.
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ConvertRunsTheEncoderForEachFile()
        {
            // With an output folder set, the file is written there under its own name instead of
            // being numbered beside the input.
            new Settings { OutputFolder = Path.Combine(Folder, "out") }.WriteSettingsFile();
            using (var form = new Form1())
            {
                form.AddFiles(new[] { Sample });
                form.ConvertFiles();
            }
            Assert.Equal(File.ReadAllBytes(Sample), File.ReadAllBytes(Path.Combine(Folder, "out", "sample.mkv")));
        }

        [Fact]
        public void CancelQueueWhileEncodingStopsTheEncoderAndTheRestOfTheQueue()
        {
            new Settings { OutputFolder = Path.Combine(Folder, "out") }.WriteSettingsFile();
            // A larger file keeps the encoder stand-in writing progress lines for about two seconds.
            using (var stream = new FileStream(Sample, FileMode.Append))
                stream.Write(new byte[1 << 20], 0, 1 << 20);
            // Copied after the append, so the second file is just as large.
            File.Copy(Sample, Path.Combine(Folder, "second.mkv"));
            using (var form = new Form1())
            {
                form.Show();
                form.AddFiles(new[] { Sample, Path.Combine(Folder, "second.mkv") });
                AnswerDialog<ProcessingWindow>(Find<Button>(form, "btnConvert"), window =>
                {
                    // Busy for a second, so that the encoder's lines queue up before the cancel.
                    System.Threading.Thread.Sleep(1000);
                    Find<Button>(window, "btnCancelQueue").PerformClick();
                });
                // The worker may still hold lines from the killed encoder; none may reach the
                // closed window.
                for (var i = 0; i < 10; i++)
                {
                    // DoEvents handles whatever was posted to the UI thread after the cancel,
                    // while the test is still inside the using block and the form is not yet
                    // disposed.
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                }
            }
            // FileInfo.Length throws for a missing file, so the next line also proves the first
            // output exists; its size differing from the input's shows the encoder was stopped
            // partway through its copy.
            Assert.False(File.Exists(Path.Combine(Folder, "out", "second.mkv")));
            Assert.NotEqual(new FileInfo(Sample).Length, new FileInfo(Path.Combine(Folder, "out", "sample.mkv")).Length);
        }

        [Fact]
        public void SettingsSavedInTheirWindowApplyAtOnce()
        {
            using (var form = new Form1())
            {
                form.Show();
                AnswerDialog<SettingsWindow>(Find<Button>(form, "btnSettings"), window =>
                {
                    // Saving in the settings window should reach the open form without a restart.
                    Find<TextBox>(window, "txtOutputFolder").Text = Path.Combine(Folder, "out");
                    Find<Button>(window, "btnSave").PerformClick();
                });

                form.AddFiles(new[] { Sample });
                // The out folder is empty, so the output name is not numbered.
                Assert.EndsWith("out\\sample.mkv\"", form.BuildCommandLine(OnlyFile(form), false));
            }
        }

        [Fact]
        public void ThemeChoiceRecolorsTheWindowAndIsStored()
        {
            using (var form = new Form1())
            {
                Find<ComboBox>(form, "cbColorTheme").Text = "Dark";
                Assert.Equal(Color.FromArgb(18, 18, 18), form.BackColor);
                // The theme is expected to recolour child controls as well as the form, with
                // buttons turning white on dark.
                Assert.Equal(Color.White, Find<Button>(form, "btnConvert").ForeColor);
            }
            // A new Settings read back from the folder proves the choice was written to
            // settings.xml, not only applied.
            var settings = new Settings();
            settings.ReadSettingsFile();
            Assert.Equal("Dark", settings.ColorTheme);
        }

        [Fact]
        public void AboutShowsTheVersionsOfBothTools()
        {
            using (var window = new AboutWindow(Theme.ColorThemes.Light))
            {
                Assert.Equal("NVEncC stand-in 1.0 (no GPU encoder, copies the input)", Find<LinkLabel>(window, "llblNvEncC").Text);
                Assert.StartsWith("MediaInfoLib - v", Find<LinkLabel>(window, "llblMediaInfo").Text);
            }
        }
    }
}
