/*
 * Runs one encoder job on a worker thread and shows its progress in a small window. The
 * constructor picks the 32- or 64-bit NVEncC executable, sets up both bars and a keep-awake timer,
 * then starts the worker on ProcessFile. The worker starts the encoder, reads its error stream
 * line by line and hands each line to AddLine on the UI thread, which parses it and advances the
 * bars. Closing the window by any route kills the encoder, and the worker closes the window itself
 * once the encoder exits, unless it is already closing.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Timers;
using System.Drawing;
using System.Windows.Forms;

namespace RenbeTix
{
    public class ProcessingWindow : Form
    {
        

        private Process _process;

        /// <summary>
        /// Arguments for the encoder. If this is null or empty, the worker returns without starting
        /// anything, and the window stays open until it is closed by hand.
        /// </summary>
        private readonly string _cmdString;
        /// <summary>
        /// One-based position of this file in the batch. Each earlier file adds 100 to the total
        /// bar.
        /// </summary>
        readonly int _currentObject;

        /// <summary>
        /// The worker writes this and AddLine reads it on the UI thread. Invoke is synchronous, so
        /// the worker cannot overwrite it before it has been read.
        /// </summary>
        string _currentLine;
        /// <summary>
        /// FormClosing sets this on the UI thread, and the worker checks it between lines.
        /// </summary>
        private bool _isClosing;
        private readonly System.Timers.Timer _timer;

        private readonly string _encoderPath;

        /// <summary>
        /// Highest percent shown so far, so the file bar never moves backwards.
        /// </summary>
        private int _oldValue;

        private System.ComponentModel.IContainer components;
        private Button btnCancelQueue;
        private Label lblProcessInfo;
        private Label lblFileName;
        private Button btnCancel;
        private SmoothProgressBar.SmoothProgressBar pbProgress;
        private SmoothProgressBar.SmoothProgressBar pbTotalProgress;

        public ProcessingWindow(Theme.ColorThemes colorTheme, string cmdString, string fileName, int currentObject, int totalObjects)
        {



            // Setup
            InitializeComponent();
            
            // Icone fra Resources
            Icon = Properties.Resources.logo;
            // Farvetema
            var t = new Theme(this,colorTheme);

            // Is execution on 64- or 32 bit OS?
            _encoderPath = Environment.Is64BitProcess
                ? Application.StartupPath + @"\Tools\NVEncC\NVEncC64.exe"
                : Application.StartupPath + @"\Tools\NVEncC\NVEncC.exe";

            // Progress bar colors
            pbProgress.Value = 0;
            pbTotalProgress.Value = 0;
            if (t.ColorTheme == Theme.ColorThemes.Dark)
            {
                pbProgress.ForeColor = Color.White;
                pbTotalProgress.ForeColor = Color.White;
            }
            else
            {
                pbProgress.ForeColor = Color.Black;
                pbTotalProgress.ForeColor = Color.Black;
            }

            _cmdString = cmdString;
            _currentObject = currentObject;
            
            lblFileName.Text = fileName;
            // Each file is worth 100 units on the total bar, so with three files the maximum is
            // 300.
            pbTotalProgress.Maximum = totalObjects*100;
            
            // Timer der sender F15 key hvert 30. sek til at holde skærmen tændt.
            _timer = new System.Timers.Timer(30000);
            _timer.Elapsed += OnElapsed;
            _timer.AutoReset = true;
            _timer.Start();

            // The encoder is driven off the UI thread so the window stays responsive. The worker
            // touches controls only through Invoke.
            var thread = new System.Threading.Thread(ProcessFile);
            thread.Start();

        }
        /// <summary>
        /// Runs on a timer thread rather than the UI thread. SendWait sends the keystroke to the
        /// active application.
        /// </summary>
        private static void OnElapsed(object sender, ElapsedEventArgs e)
        {
            SendKeys.SendWait("{F15}");
        }

        private void ProcessFile()
        {
            // Hvis der ikke findes noget at indkode ud fra, vendes der retur
            if (_cmdString?.Equals(string.Empty) ?? true) return;

            var setting = new ProcessStartInfo
            {
                FileName = _encoderPath,
                WindowStyle = ProcessWindowStyle.Hidden,
                Arguments = _cmdString,

                CreateNoWindow = true,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };

            _process = new Process
            {
                StartInfo = setting
            };
            _process.Start();
            // Standard output is drained in the background, so a full pipe cannot block the encoder.
            _process.BeginOutputReadLine();

            //the stream due to read the error logs
            StreamReader echoErrorLog = _process.StandardError;

            //high level output the line read from the error stream
            // Lines still in the pipe once the window is closing are not relayed to it.
            while (!_isClosing && echoErrorLog.ReadLine() is string readErrorLine)
            {
                //echo the already read line to the user

                _currentLine = readErrorLine;
                //echo the rest of the error to the user
                AddLine();
            }

            // Reached when the error stream ends. The worker waits for the process itself to
            // finish before closing the window.
            _process.WaitForExit();


            // Close dette vindue, når filen er processeret
            if (!_isClosing) Invoke(new MethodInvoker(Close));
        }


        /// <summary>
        /// If called from the worker, it re-invokes itself on the UI thread. A line that fails to
        /// parse shows "Initializing..." in place of the encoder text.
        /// </summary>
        private void AddLine()
        {
            if (lblProcessInfo.InvokeRequired)
            {
                lblProcessInfo.Invoke(new MethodInvoker(AddLine));
            }
            else
            {
                var line = new Line(_currentLine);

                lblProcessInfo.Text = line.ParseSuccess ? line.FullLine : "Initializing...";

                var newValue = Convert.ToInt32(line.Percent);

                // Only a higher percent moves the bars. For example, after 40 has been shown, a
                // line reporting 40 or 35 updates the label but not the bars.
                if (newValue <= _oldValue) return;
                
                _oldValue = newValue;
                pbProgress.Value = newValue;

                // Example: the third file (_currentObject 3) at 25 percent gives 25 + 2 * 100 =
                // 225 on the total bar.
                var totalValue = newValue + (_currentObject - 1) * 100;
                pbTotalProgress.Value = totalValue;

            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Closing by any route kills a running encoder. The flag, set before the kill, stops the
        /// worker from relaying the encoder's last lines to the window or closing it again.
        /// </summary>
        private void ProcessingWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            _isClosing = true;

            // The HasExited check skips the kill when the encoder has already finished, which is
            // the case when the worker itself closed the window.
            if (_process != null && !_process.HasExited)
                _process.Kill();

            // Stops the keystrokes, which would otherwise keep firing after the window has closed.
            _timer.Stop();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. Both bars start at a 0 to 100 range and the value 50; the
        /// constructor then resets both values to 0 and widens the total bar. On a modal form,
        /// btnCancelQueue closes the window with DialogResult Abort, which sets it apart from
        /// btnCancel's Cancel, and both run the same FormClosing cleanup.
        /// </summary>
        private void InitializeComponent()
        {
            btnCancelQueue = new Button();
            lblProcessInfo = new Label();
            lblFileName = new Label();
            btnCancel = new Button();
            pbProgress = new SmoothProgressBar.SmoothProgressBar();
            pbTotalProgress = new SmoothProgressBar.SmoothProgressBar();
            SuspendLayout();
            // 
            // btnCancelQueue
            // 
            btnCancelQueue.DialogResult = DialogResult.Abort;
            btnCancelQueue.ForeColor = SystemColors.ControlText;
            btnCancelQueue.Location = new Point(296, 114);
            btnCancelQueue.Name = "btnCancelQueue";
            btnCancelQueue.Size = new Size(82, 23);
            btnCancelQueue.TabIndex = 12;
            btnCancelQueue.Text = "Cancel queue";
            btnCancelQueue.UseVisualStyleBackColor = true;
            // 
            // lblProcessInfo
            // 
            lblProcessInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblProcessInfo.ForeColor = Color.White;
            lblProcessInfo.Location = new Point(12, 32);
            lblProcessInfo.Name = "lblProcessInfo";
            lblProcessInfo.Size = new Size(570, 23);
            lblProcessInfo.TabIndex = 9;
            lblProcessInfo.Text = "label1";
            lblProcessInfo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblFileName
            // 
            lblFileName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblFileName.Font = new Font("Microsoft Sans Serif", 8.25f);
            lblFileName.ForeColor = Color.White;
            lblFileName.Location = new Point(12, 9);
            lblFileName.Name = "lblFileName";
            lblFileName.Size = new Size(570, 23);
            lblFileName.TabIndex = 8;
            lblFileName.Text = "label1";
            lblFileName.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.ForeColor = SystemColors.ControlText;
            btnCancel.Location = new Point(208, 114);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(82, 23);
            btnCancel.TabIndex = 7;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += BtnCancel_Click;
            // 
            // pbProgress
            // 
            pbProgress.Location = new Point(12, 60);
            pbProgress.Maximum = 100;
            pbProgress.Minimum = 0;
            pbProgress.Name = "pbProgress";
            pbProgress.ProgressBarColor = Color.FromArgb(56, 122, 190);
            pbProgress.Size = new Size(570, 17);
            pbProgress.TabIndex = 15;
            pbProgress.Value = 50;
            // 
            // pbTotalProgress
            // 
            pbTotalProgress.Location = new Point(12, 83);
            pbTotalProgress.Maximum = 100;
            pbTotalProgress.Minimum = 0;
            pbTotalProgress.Name = "pbTotalProgress";
            pbTotalProgress.ProgressBarColor = Color.FromArgb(56, 122, 190);
            pbTotalProgress.Size = new Size(570, 17);
            pbTotalProgress.TabIndex = 16;
            pbTotalProgress.Value = 50;
            // 
            // ProcessingWindow
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(45, 45, 48);
            ClientSize = new Size(594, 149);
            Controls.Add(pbTotalProgress);
            Controls.Add(pbProgress);
            Controls.Add(btnCancelQueue);
            Controls.Add(lblProcessInfo);
            Controls.Add(lblFileName);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "ProcessingWindow";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Processing file";
            FormClosing += ProcessingWindow_FormClosing;
            ResumeLayout(false);
        }
    }
}
