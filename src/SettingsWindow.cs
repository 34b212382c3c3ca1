/*
 * Edits the stored application settings: the output folder, whether the last used profile is
 * saved, and which languages are preferred in batch mode. The constructor reads the settings file
 * into one Settings object and fills the controls from it. Each listed language is checked if its
 * two-letter code is already preferred. Save copies the controls back into that object and writes
 * the file, while Cancel writes nothing. Browse replaces the folder text only when the user
 * confirms a folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace RenbeTix
{
    public class SettingsWindow : Form
    {
        private System.ComponentModel.IContainer components;
        private Label lblOutputFolder;
        private Button btnBrowseOutputFolder;
        private TextBox txtOutputFolder;
        private CheckBox cbIncludeUndefined;
        private Button btnCancel;
        private Button btnSave;
        private CheckedListBox clbPreferredLanguages;
        private CheckBox cbSaveLastUsedProfile;
        private GroupBox gbPreferredLanguages;

        /// <summary>
        /// Loaded once in the constructor and written back by Save, so any field that no control
        /// edits keeps the value read from the file.
        /// </summary>
        readonly Settings _settings = new Settings();
        /// <summary>
        /// Filled from the checked items when Save is clicked, then handed to the settings as their
        /// preferred list.
        /// </summary>
        readonly List<string> _preferredLanguages = new List<string>();
        public SettingsWindow(Theme.ColorThemes colorTheme)
        {
            InitializeComponent();

            // Icone fra Resources
            Icon = Properties.Resources.logo;
            // Farvetema
            new Theme(this, colorTheme);

            // Læs indstillinger fra filen
            _settings.ReadSettingsFile();

            txtOutputFolder.Text = _settings.OutputFolder;

            cbSaveLastUsedProfile.Checked = _settings.SaveLastUsedProfile;
            cbIncludeUndefined.Checked = _settings.IncludeUndefinedLanguages;

            var languages = new Languages();
            foreach (var lang in languages.GetLanguageList())
            {
                // A language starts checked only if its code is already in the stored preferred
                // list, so codes with no entry in the language list are not shown.
                bool isChecked = _settings.PreferredLanguages.Contains(lang.TwoLetterCode);
                clbPreferredLanguages.Items.Add(lang, isChecked);
            }
        }

        /// <summary>
        /// On a modal form the OK result closes the window after this handler has written the file.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
         
            foreach (object item in clbPreferredLanguages.CheckedItems)
            {
                // The cast relies on every list item being one of the language objects added in
                // the constructor.
                _preferredLanguages.Add(((Language)item).TwoLetterCode);
            }

            _settings.OutputFolder = txtOutputFolder.Text;
            _settings.SaveLastUsedProfile = cbSaveLastUsedProfile.Checked;
            _settings.IncludeUndefinedLanguages = cbIncludeUndefined.Checked;

            // The list is assigned as a whole, so languages that were unchecked drop out of the
            // stored preferences.
            _settings.PreferredLanguages = _preferredLanguages;
            _settings.WriteSettingsFile();
        }
        
        /// <summary>
        /// The typed folder is used as the starting point only when it exists.
        /// </summary>
        private void BtnBrowseOutputFolder_Click(object sender, EventArgs e)
        {
            // Create a new instance of the .NET FolderBrowserDialog class.
            using (var folderBrowserDialog = new FolderBrowserDialog
            {
                // Allow the user to create new folders via the FolderBrowserDialog.
                ShowNewFolderButton = true
            })
            {
                // Start in the current output folder if it exists.
                if (Directory.Exists(txtOutputFolder.Text))
                    folderBrowserDialog.SelectedPath = txtOutputFolder.Text;

                // Show the FolderBrowserDialog.
                
                var result = folderBrowserDialog.ShowDialog();

                // Show the selected folder
                if (result != DialogResult.OK) return;
                // Reached only on OK, so cancelling the dialog keeps the text that was there
                // before.
                txtOutputFolder.Text = folderBrowserDialog.SelectedPath;
            }
        }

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
            lblOutputFolder = new Label();
            btnBrowseOutputFolder = new Button();
            txtOutputFolder = new TextBox();
            cbIncludeUndefined = new CheckBox();
            btnCancel = new Button();
            btnSave = new Button();
            clbPreferredLanguages = new CheckedListBox();
            cbSaveLastUsedProfile = new CheckBox();
            gbPreferredLanguages = new GroupBox();
            gbPreferredLanguages.SuspendLayout();
            SuspendLayout();
            // 
            // lblOutputFolder
            // 
            lblOutputFolder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblOutputFolder.AutoSize = true;
            lblOutputFolder.Location = new Point(12, 9);
            lblOutputFolder.Name = "lblOutputFolder";
            lblOutputFolder.Size = new Size(68, 13);
            lblOutputFolder.TabIndex = 31;
            lblOutputFolder.Text = "Output folder";
            // 
            // btnBrowseOutputFolder
            // 
            btnBrowseOutputFolder.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnBrowseOutputFolder.Location = new Point(359, 23);
            btnBrowseOutputFolder.Name = "btnBrowseOutputFolder";
            btnBrowseOutputFolder.Size = new Size(75, 23);
            btnBrowseOutputFolder.TabIndex = 30;
            btnBrowseOutputFolder.Text = "Browse";
            btnBrowseOutputFolder.UseVisualStyleBackColor = true;
            btnBrowseOutputFolder.Click += BtnBrowseOutputFolder_Click;
            // 
            // txtOutputFolder
            // 
            txtOutputFolder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtOutputFolder.Location = new Point(12, 25);
            txtOutputFolder.Name = "txtOutputFolder";
            txtOutputFolder.Size = new Size(341, 20);
            txtOutputFolder.TabIndex = 32;
            // 
            // cbIncludeUndefined
            // 
            cbIncludeUndefined.AutoSize = true;
            cbIncludeUndefined.Location = new Point(6, 19);
            cbIncludeUndefined.Name = "cbIncludeUndefined";
            cbIncludeUndefined.Size = new Size(163, 17);
            cbIncludeUndefined.TabIndex = 36;
            cbIncludeUndefined.Text = "Include undefined languages";
            cbIncludeUndefined.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(359, 280);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 37;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnSave.DialogResult = DialogResult.OK;
            btnSave.Location = new Point(278, 280);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(75, 23);
            btnSave.TabIndex = 38;
            btnSave.Text = "Save";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += BtnSave_Click;
            // 
            // clbPreferredLanguages
            // 
            clbPreferredLanguages.CheckOnClick = true;
            clbPreferredLanguages.FormattingEnabled = true;
            clbPreferredLanguages.Location = new Point(6, 42);
            clbPreferredLanguages.Name = "clbPreferredLanguages";
            clbPreferredLanguages.Size = new Size(410, 124);
            clbPreferredLanguages.TabIndex = 39;
            // 
            // cbSaveLastUsedProfile
            // 
            cbSaveLastUsedProfile.AutoSize = true;
            cbSaveLastUsedProfile.Location = new Point(12, 60);
            cbSaveLastUsedProfile.Name = "cbSaveLastUsedProfile";
            cbSaveLastUsedProfile.Size = new Size(127, 17);
            cbSaveLastUsedProfile.TabIndex = 40;
            cbSaveLastUsedProfile.Text = "Save last used profile";
            cbSaveLastUsedProfile.UseVisualStyleBackColor = true;
            // 
            // gbPreferredLanguages
            // 
            gbPreferredLanguages.Controls.Add(cbIncludeUndefined);
            gbPreferredLanguages.Controls.Add(clbPreferredLanguages);
            gbPreferredLanguages.Location = new Point(12, 92);
            gbPreferredLanguages.Name = "gbPreferredLanguages";
            gbPreferredLanguages.Size = new Size(422, 178);
            gbPreferredLanguages.TabIndex = 41;
            gbPreferredLanguages.TabStop = false;
            gbPreferredLanguages.Text = "Preferred languages to use in batch mode";
            // 
            // SettingsWindow
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(446, 315);
            Controls.Add(gbPreferredLanguages);
            Controls.Add(cbSaveLastUsedProfile);
            Controls.Add(btnSave);
            Controls.Add(btnCancel);
            Controls.Add(lblOutputFolder);
            Controls.Add(btnBrowseOutputFolder);
            Controls.Add(txtOutputFolder);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "SettingsWindow";
            StartPosition = FormStartPosition.CenterParent;
            Text = "SettingsWindow";
            gbPreferredLanguages.ResumeLayout(false);
            gbPreferredLanguages.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
