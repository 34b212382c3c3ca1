/*
 * Builds a fixed-size dialog that shows the application's Major.Minor version and the version
 * lines printed by two bundled command-line tools found under Tools beneath the startup folder.
 * The constructor lays out the controls and picks the 32- or 64-bit encoder executable. It then
 * runs each tool with --version, one after the other, and writes the output into a link label.
 * Clicking either label or the logo opens a web page.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace RenbeTix
{
    public class AboutWindow : Form
    {
        /// <summary>
        /// Shared by both version methods: each one overwrites it with its own process and disposes
        /// it before returning.
        /// </summary>
        private Process _process;
        private readonly string _encoderPath;

        private IContainer components = null;
        private LinkLabel llblNvEncC;
        private Label lblAbout;
        private PictureBox pbLogo;
        private LinkLabel llblMediaInfo;
        private LinkLabel llblPoweredBy;

        public AboutWindow(Theme.ColorThemes colorTheme)
        {
            InitializeComponent();
            Icon = RenbeTix.Properties.Resources.logo;
            new Theme(this, colorTheme);

            if (Environment.Is64BitProcess)
            {
                _encoderPath = Application.StartupPath + @"\Tools\NVEncC\NVEncC64.exe";
            }
            else
            {
                _encoderPath = Application.StartupPath + @"\Tools\NVEncC\NVEncC.exe";
            }

            // Both tools run synchronously here, so the dialog can appear only after the lines
            // read from each tool have arrived.
            GetNvEncCVersion();
            GetMediaInfoVersion();

            var version = Assembly.GetExecutingAssembly().GetName().Version;
            var assemblyVersion = $"{version.Major}.{version.Minor}";

            lblAbout.Text = @"RenbeTix v" + assemblyVersion;
        }

        private void GetNvEncCVersion()
        {
            var pInfo = new ProcessStartInfo
            {
                FileName = _encoderPath,
                WindowStyle = ProcessWindowStyle.Hidden,
                Arguments = "--version",
                CreateNoWindow = true,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };

            _process = new Process { StartInfo = pInfo };
            _process.Start();
            // Only the first output line is read. Null means the tool closed its output without
            // writing anything, and the label then keeps its designer text.
            var result = _process.StandardOutput.ReadLine();
            _process.Dispose();

            if (result == null)
            {
                return;
            }

            // The match is greedy up to the last comma, so for "abc 1.2, x, y" group 1 is "abc
            // 1.2, x". A line with no comma leaves the label unchanged.
            var regex = new Regex(@"(.+),");
            var match = regex.Match(result);

            if (match.Success)
            {
                llblNvEncC.Text = match.Groups[1].Value;
            }
        }

        private void GetMediaInfoVersion()
        {
            var pInfo = new ProcessStartInfo
            {
                FileName = Application.StartupPath + @"\Tools\MediaInfo\MediaInfo.exe",
                WindowStyle = ProcessWindowStyle.Hidden,
                Arguments = "--version",
                CreateNoWindow = true,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };

            _process = new Process { StartInfo = pInfo };
            _process.Start();

            var output = _process.StandardOutput;
            // The first line is discarded and the second becomes the label text, with no null
            // check, unlike the encoder version method.
            output.ReadLine();

            var result = output.ReadLine();
            _process.Dispose();

            llblMediaInfo.Text = result;
        }


        #region Events
        private void LlblNvEncC_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("https://github.com/rigaya/NVEnc");
        }

        private void LlblMediaInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("https://mediaarea.net/en/MediaInfo");
        }

        private void PbLogo_Click(object sender, EventArgs e)
        {
            Process.Start("https://videoencoder.example");
        }

        private void PbLogo_MouseEnter(object sender, EventArgs e)
        {
            pbLogo.Cursor = Cursors.Hand;
        }
        #endregion

        /// <summary>
        /// Releases the designer component container only when disposing managed resources, then
        /// lets Form dispose its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            llblNvEncC = new LinkLabel();
            lblAbout = new Label();
            pbLogo = new PictureBox();
            llblMediaInfo = new LinkLabel();
            llblPoweredBy = new LinkLabel();
            ((ISupportInitialize)pbLogo).BeginInit();
            SuspendLayout();

            llblNvEncC.ForeColor = Color.White;
            llblNvEncC.LinkBehavior = LinkBehavior.HoverUnderline;
            llblNvEncC.LinkColor = Color.White;
            llblNvEncC.Location = new Point(12, 183);
            llblNvEncC.Name = "llblNvEncC";
            llblNvEncC.Size = new Size(300, 13);
            llblNvEncC.TabIndex = 7;
            llblNvEncC.TabStop = true;
            llblNvEncC.Text = "NVEncC by rigaya";
            llblNvEncC.TextAlign = ContentAlignment.MiddleCenter;
            llblNvEncC.LinkClicked += LlblNvEncC_LinkClicked;

            lblAbout.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblAbout.ForeColor = Color.White;
            lblAbout.Location = new Point(12, 9);
            lblAbout.Name = "lblAbout";
            lblAbout.Size = new Size(300, 31);
            lblAbout.TabIndex = 6;
            lblAbout.Text = "RenbeTix v1.1.1";
            lblAbout.TextAlign = ContentAlignment.MiddleCenter;

            pbLogo.Image = RenbeTix.Properties.Resources.img_square_logo;
            pbLogo.Location = new Point(109, 43);
            pbLogo.Name = "pbLogo";
            pbLogo.Size = new Size(100, 100);
            pbLogo.SizeMode = PictureBoxSizeMode.StretchImage;
            pbLogo.TabIndex = 5;
            pbLogo.TabStop = false;
            pbLogo.Click += PbLogo_Click;
            pbLogo.MouseEnter += PbLogo_MouseEnter;

            llblMediaInfo.ForeColor = Color.White;
            llblMediaInfo.LinkBehavior = LinkBehavior.HoverUnderline;
            llblMediaInfo.LinkColor = Color.White;
            llblMediaInfo.Location = new Point(12, 206);
            llblMediaInfo.Name = "llblMediaInfo";
            llblMediaInfo.Size = new Size(300, 13);
            llblMediaInfo.TabIndex = 8;
            llblMediaInfo.TabStop = true;
            llblMediaInfo.Text = "MediaInfo";
            llblMediaInfo.TextAlign = ContentAlignment.MiddleCenter;
            llblMediaInfo.LinkClicked += LlblMediaInfo_LinkClicked;

            llblPoweredBy.ForeColor = Color.White;
            llblPoweredBy.LinkBehavior = LinkBehavior.NeverUnderline;
            llblPoweredBy.LinkColor = Color.White;
            llblPoweredBy.Location = new Point(12, 160);
            llblPoweredBy.Name = "llblPoweredBy";
            llblPoweredBy.Size = new Size(300, 13);
            llblPoweredBy.TabIndex = 9;
            llblPoweredBy.TabStop = true;
            llblPoweredBy.Text = "Powered by:";
            llblPoweredBy.TextAlign = ContentAlignment.MiddleCenter;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(45, 45, 48);
            ClientSize = new Size(324, 235);
            Controls.Add(llblPoweredBy);
            Controls.Add(llblMediaInfo);
            Controls.Add(llblNvEncC);
            Controls.Add(lblAbout);
            Controls.Add(pbLogo);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "AboutWindow";
            StartPosition = FormStartPosition.CenterParent;
            Text = "About RenbeTix";
            ((ISupportInitialize)pbLogo).EndInit();
            ResumeLayout(false);
        }
    }
}
