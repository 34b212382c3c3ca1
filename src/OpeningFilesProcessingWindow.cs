/*
 * Shows progress while each media object's GetMediaInfo runs on a background thread that starts
 * when the form loads. The worker counts the items and passes progress-bar and "n / total" label
 * updates to the UI thread, then closes the window once every item is read. Closing the window
 * before then aborts the worker and sets MediaObjects to null; the _isDone and _isClosing flags
 * keep the two closing paths from acting twice.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using RenbeTix.Properties;

// ReSharper disable SpecifyACultureInStringConversionExplicitly
// ReSharper disable LocalizableElement

namespace RenbeTix
{
    public class OpeningFilesProcessingWindow : Form
    {
        private int _currentObject;
        private bool _isClosing;
        private bool _isDone;
        private readonly Thread _thread;
        private IContainer components;
        private Label lblCount;
        private Label lblReadingFiles;
        private ProgressBar pbTotalProgress;

        public OpeningFilesProcessingWindow(Theme.ColorThemes colorTheme, List<MediaInfo.MediaInfoObject> mediaObjects)
        {
            InitializeComponent();

            Icon = Resources.logo;

            new Theme(this, colorTheme);

            MediaObjects = mediaObjects;
            pbTotalProgress.Maximum = mediaObjects.Count;

            lblCount.Text = $@"1 / {MediaObjects.Count}";

            _isDone = false;
            _thread = new Thread(ReadFiles);
            // Started once the window has its handle: the worker's Invoke calls fail before that.
            Load += (sender, e) => _thread.Start();
        }

        public List<MediaInfo.MediaInfoObject> MediaObjects { get; set; }

        private void ReadFiles()
        {
            foreach (var mi in MediaObjects)
            {
                // Incremented before the update, so the label shows the 1-based item being read:
                // with 3 objects, the first pass shows "1 / 3" and the bar value is 0.
                _currentObject++;

                UpdateProgressBar();

                mi.GetMediaInfo();
            }

            _isDone = true;

            // Skipped when the user has already closed the window.
            if (!_isClosing) Invoke(new MethodInvoker(Close));
        }

        private void UpdateProgressBar()
        {
            if (pbTotalProgress.InvokeRequired)
            {
                // Invoke blocks the worker until the UI thread has run this method again, and the
                // return skips the direct update on the worker thread.
                pbTotalProgress.Invoke(new MethodInvoker(UpdateProgressBar));
                return;
            }

            pbTotalProgress.Value = _currentObject - 1;

            lblCount.Text = $@"{_currentObject} / {MediaObjects.Count}";
        }

        private void OpenFilesWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!_isDone)
            {
                _thread.Abort();
                MediaObjects = null;
            }

            // Set in both cases, so a worker that finishes afterwards does not call Close again.
            _isClosing = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            lblCount = new Label();
            lblReadingFiles = new Label();
            pbTotalProgress = new ProgressBar();
            SuspendLayout();
            // 
            // lblCount
            // 
            lblCount.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCount.ForeColor = Color.White;
            lblCount.Location = new Point(12, 48);
            lblCount.Name = "lblCount";
            lblCount.Size = new Size(375, 35);
            lblCount.TabIndex = 8;
            lblCount.Text = "1/1";
            lblCount.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblReadingFiles
            // 
            lblReadingFiles.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblReadingFiles.ForeColor = Color.White;
            lblReadingFiles.Location = new Point(12, 13);
            lblReadingFiles.Name = "lblReadingFiles";
            lblReadingFiles.Size = new Size(375, 35);
            lblReadingFiles.TabIndex = 7;
            lblReadingFiles.Text = "Analyzing files...";
            lblReadingFiles.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pbTotalProgress
            // 
            pbTotalProgress.Location = new Point(12, 86);
            pbTotalProgress.Name = "pbTotalProgress";
            pbTotalProgress.Size = new Size(375, 15);
            pbTotalProgress.TabIndex = 6;
            // 
            // OpenFilesWindow
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(45, 45, 48);
            ClientSize = new Size(399, 114);
            Controls.Add(lblCount);
            Controls.Add(lblReadingFiles);
            Controls.Add(pbTotalProgress);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "OpenFilesWindow";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Analyzing files";
            FormClosing += OpenFilesWindow_FormClosing;
            ResumeLayout(false);
        }
    }
}
