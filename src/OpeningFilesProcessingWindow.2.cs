/*
 * Shows a small progress window while each MediaInfoObject in a list reads its media information
 * on a background thread. The worker walks the list in order, bumps a shared counter and marshals
 * a progress update onto the UI thread before each read. When it finishes, it closes the window
 * itself. If the user closes the window first, the closing handler aborts the worker instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using RenbeTix.MediaInfo;
using RenbeTix.Properties;

namespace RenbeTix
{
    public class OpeningFilesProcessingWindow : Form
    {
        /// <summary>
        /// Number of objects the worker has started reading. It is written on the worker thread and
        /// read in UpdateProgressBar on the UI thread.
        /// </summary>
        private int _currentObject;
        /// <summary>
        /// Set by the closing handler so the worker does not invoke Close on a window that is
        /// already closing.
        /// </summary>
        private bool _isClosing;
        private bool _isDone;
        private readonly Thread _thread;
        private IContainer components;
        private Label lblCount;
        private Label lblReadingFiles;
        private ProgressBar pbTotalProgress;
        
        public List<MediaInfoObject> MediaObjects { get; set; }

        /// <summary>
        /// Reading starts on a separate thread once the window has its handle, which the worker's
        /// Invoke calls need. If the window closes before reading ends, MediaObjects becomes null,
        /// which marks the list as incomplete.
        /// </summary>
        public OpeningFilesProcessingWindow(Theme.ColorThemes colorTheme, List<MediaInfoObject> mediaObjects)
        {
            InitializeComponent();
            Icon = Resources.logo;
            new Theme(this, colorTheme);

            MediaObjects = mediaObjects;

            pbTotalProgress.Maximum = mediaObjects.Count;

            lblCount.Text = string.Format("1 / {0}", MediaObjects.Count());

            _isDone = false;
            _thread = new Thread(ReadFiles);
            Load += (sender, e) => _thread.Start();
        }

        private void ReadFiles()
        {
            foreach (var mediaInfoObject in MediaObjects)
            {
                _currentObject++;

                UpdateProgressBar();

                mediaInfoObject.GetMediaInfo();
            }

            _isDone = true;

            if (!_isClosing)
            {
                Invoke((MethodInvoker) Close);
            }
        }

        private void UpdateProgressBar()
        {
            if (pbTotalProgress.InvokeRequired)
            {
                MethodInvoker method = UpdateProgressBar;
                pbTotalProgress.Invoke(method);
            }
            else
            {
                var currentProgress = _currentObject;
                // The bar counts finished items. With three objects, starting the first shows 0 on
                // the bar and 1 / 3 in the label, and the bar reaches at most 2 before the window
                // closes.
                pbTotalProgress.Value = currentProgress - 1;
                lblCount.Text = string.Format("{0} / {1}", currentProgress, MediaObjects.Count);
            }
        }

        private void OpenFilesWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!_isDone)
            {
                _thread.Abort();
                MediaObjects = null;
            }

            _isClosing = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lblCount = new Label();
            lblReadingFiles = new Label();
            pbTotalProgress = new ProgressBar();
            SuspendLayout();

            // Form design settings

            lblCount.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCount.ForeColor = Color.White;
            lblCount.Location = new Point(12, 48);
            lblCount.Name = "lblCount";
            lblCount.Size = new Size(375, 35);
            lblCount.TabIndex = 8;
            lblCount.Text = "1/1";
            lblCount.TextAlign = ContentAlignment.MiddleCenter;

            lblReadingFiles.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblReadingFiles.ForeColor = Color.White;
            lblReadingFiles.Location = new Point(12, 13);
            lblReadingFiles.Name = "lblReadingFiles";
            lblReadingFiles.Size = new Size(375, 35);
            lblReadingFiles.TabIndex = 7;
            lblReadingFiles.Text = "Analyzing files...";
            lblReadingFiles.TextAlign = ContentAlignment.MiddleCenter;

            pbTotalProgress.Location = new Point(12, 86);
            pbTotalProgress.Name = "pbTotalProgress";
            pbTotalProgress.Size = new Size(375, 15);
            pbTotalProgress.TabIndex = 6;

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
