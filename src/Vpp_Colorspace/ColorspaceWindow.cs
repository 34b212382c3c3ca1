/*
 * A modal settings form for one shared VppColorspace object. The constructor copies the object's
 * current values into the controls and checks the radio button for its active argument. The radio
 * handlers keep only the matching group of controls enabled and write ActiveArgument back right
 * away. When the form closes, for any reason, the close handler rebuilds every sub-setting from
 * the control values. The caller then reads the edited object through Colorspace.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RenbeTix.Properties;

namespace RenbeTix.Vpp_Colorspace
{
    /// <summary>
    /// The same form hosts seven mutually exclusive choices: None, Matrix, Colorprim, Transfer,
    /// Range, 3D LUT and HDR10-to-SDR. The HDR choice has its own nested choice of tone-mapping
    /// method.
    /// </summary>
    public class ColorspaceWindow : Form
    {
        /// <summary>
        /// A designer container that Dispose releases. It is null unless something assigns it.
        /// </summary>
        private IContainer components;
        private Button btnLut3dFile;
        private Label lblLut3dFile;
        private TextBox txtLut3dFile;
        private Label lblLut3d;
        private ComboBox cbLut3d;
        private RadioButton rb3dLut;
        private RadioButton rbMatrix;
        private GroupBox gb3dLut;
        private GroupBox gbMatrix;
        private Label lbMatrixTo;
        private ComboBox cbMatrixTo;
        private Label lbMatrixFrom;
        private ComboBox cbMatrixFrom;
        private RadioButton rbNone;
        private GroupBox gbColorprim;
        private Label lblColorPrimTo;
        private ComboBox cbColorprimTo;
        private Label lblColorPrimFrom;
        private ComboBox cbColorprimFrom;
        private RadioButton rbColorprim;
        private GroupBox gbTransfer;
        private Label lblTransferTo;
        private ComboBox cbTransferTo;
        private Label lblTransferFrom;
        private ComboBox cbTransferFrom;
        private RadioButton rbTransfer;
        private GroupBox gbRange;
        private Label lbRangeTo;
        private ComboBox cbRangeTo;
        private Label lbRangeFrom;
        private ComboBox cbRangeFrom;
        private RadioButton rbRange;
        private Button btnOk;
        private Button btnCancel;
        /// <summary>
        /// This radio sits on the form, outside gbHdr2Sdr, so it shares a group with the other
        /// top-level radios. The method radios inside gbHdr2Sdr form a separate group.
        /// </summary>
        private RadioButton rbHdr2Sdr;
        private GroupBox gbHdr2Sdr;
        private RadioButton rbHdrReinhard;
        private RadioButton rbHdrMobius;
        private RadioButton rbHdrHable;
        private RadioButton rbHdrNone;
        private RadioButton rbHdrBt2390;
        private NumericUpDown NudHdrHableA;
        private Label lblHdrHableB;
        private NumericUpDown NudHdrHableB;
        private Label lblHdrHableA;
        private Label lblHdrHableF;
        private NumericUpDown NudHdrHableF;
        private Label lblHdrHableE;
        private NumericUpDown NudHdrHableE;
        private Label lblHdrHableD;
        private NumericUpDown NudHdrHableD;
        private Label lblHdrHableC;
        private NumericUpDown NudHdrHableC;
        private GroupBox gbHdrMobius;
        private Label LblHdrMobiusTransition;
        private NumericUpDown NudHdrMobiusTransition;
        private NumericUpDown NudHdrMobiusPeak;
        private Label LblHdrMobiusPeak;
        private GroupBox gbHdrHable;
        private GroupBox gbHdrReinhard;
        private Label LblHdrReinhardContrast;
        private NumericUpDown NudHdrReinhardContrast;
        private NumericUpDown NudHdrReinhardPeak;
        private Label LblHdrReinhardPeak;
        /// <summary>
        /// This group's source peak and LDR nits values are loaded and saved whatever tone-mapping
        /// method is chosen.
        /// </summary>
        private GroupBox gbMiscSettings;
        private Label lblHdrMiscSourcePeak;
        private NumericUpDown NudHdrMiscSourcePeak;
        private NumericUpDown NudHdrMiscLdrNits;
        private Label lblHdrMiscLdrNits;

        public ColorspaceWindow(Theme.ColorThemes colorTheme, VppColorspace vppColorspace)
        {
            // Every later line reads or writes controls, so the controls must exist first.
            InitializeComponent();

            Icon = Resources.renbetix_icon;

            // The Theme instance is not kept, so any restyling happens inside its constructor.
            new Theme(this, colorTheme);

            // This must be assigned before the switch below. Checking a radio fires
            // RadioButtonsChanged, which writes ActiveArgument into Colorspace.
            Colorspace = vppColorspace;

            // This is loaded before the switch so the misc values show even when HDR-to-SDR is not
            // active. NumericUpDown.Value throws ArgumentOutOfRangeException outside 0..10000.
            if (vppColorspace.Hdr2Sdr?.SourcePeak != null)
                NudHdrMiscSourcePeak.Value = vppColorspace.Hdr2Sdr.SourcePeak;

            if (vppColorspace.Hdr2Sdr?.LdrNits != null)
                NudHdrMiscLdrNits.Value = vppColorspace.Hdr2Sdr.LdrNits;

            // Each branch checks a radio that starts unchecked, so CheckedChanged fires once. The
            // handler then disables every group except the chosen one. None and any value not
            // listed fall to default.
            switch (Colorspace.ActiveArgument)
            {
                default:
                    rbNone.Checked = true;
                    break;

                case VppColorspace.ActiveArguments.Matrix:
                    rbMatrix.Checked = true;
                    cbMatrixFrom.Text = vppColorspace.Matrix.From;
                    cbMatrixTo.Text = vppColorspace.Matrix.To;
                    break;

                case VppColorspace.ActiveArguments.ColorPrim:
                    rbColorprim.Checked = true;
                    cbColorprimFrom.Text = vppColorspace.ColorPrim?.From;
                    cbColorprimTo.Text = vppColorspace.ColorPrim?.To;
                    break;

                case VppColorspace.ActiveArguments.Transfer:
                    rbTransfer.Checked = true;
                    cbTransferFrom.Text = vppColorspace.Transfer?.From;
                    cbTransferTo.Text = vppColorspace.Transfer?.To;
                    break;

                case VppColorspace.ActiveArguments.Range:
                    rbRange.Checked = true;
                    cbRangeFrom.Text = vppColorspace.Range?.From;
                    cbRangeTo.Text = vppColorspace.Range?.To;
                    break;

                case VppColorspace.ActiveArguments.Lut3D:
                    rb3dLut.Checked = true;
                    cbLut3d.Text = vppColorspace.Lut3D?.Method;
                    txtLut3dFile.Text = vppColorspace.Lut3D?.FilePath;
                    break;

                case VppColorspace.ActiveArguments.Hdr2Sdr:
                    rbHdr2Sdr.Checked = true;

                    // A null Hdr2Sdr gives a null method here, which falls to default and checks
                    // the None method.
                    switch (Colorspace.Hdr2Sdr?.Method)
                    {
                        default:
                            rbHdrNone.Checked = true;
                            break;

                        case Hdr2Sdr.Hdr2SdrMethod.Bt2390:
                            rbHdrBt2390.Checked = true;
                            break;

                        case Hdr2Sdr.Hdr2SdrMethod.Hable:
                            rbHdrHable.Checked = true;

                            // A null Hable block leaves the designer defaults, for example A =
                            // 0.22. Its bits {22,0,0,131072} carry scale 2 in bits 16–23, which
                            // gives 22/100. These controls have Maximum 1, so a larger stored
                            // value throws.
                            if (Colorspace.Hdr2Sdr.Hable != null)
                            {
                                NudHdrHableA.Value = Colorspace.Hdr2Sdr.Hable.A;
                                NudHdrHableB.Value = Colorspace.Hdr2Sdr.Hable.B;
                                NudHdrHableC.Value = Colorspace.Hdr2Sdr.Hable.C;
                                NudHdrHableD.Value = Colorspace.Hdr2Sdr.Hable.D;
                                NudHdrHableE.Value = Colorspace.Hdr2Sdr.Hable.E;
                                NudHdrHableF.Value = Colorspace.Hdr2Sdr.Hable.F;
                            }

                            break;

                        case Hdr2Sdr.Hdr2SdrMethod.Mobius:
                            rbHdrMobius.Checked = true;

                            if (Colorspace.Hdr2Sdr.Mobius != null)
                            {
                                // Transition is capped at 1 and Peak at 10 by the designer, so
                                // stored values outside those ranges throw.
                                NudHdrMobiusTransition.Value = Colorspace.Hdr2Sdr.Mobius.Transition;
                                NudHdrMobiusPeak.Value = Colorspace.Hdr2Sdr.Mobius.Peak;
                            }

                            break;

                        case Hdr2Sdr.Hdr2SdrMethod.Reinhard:
                            rbHdrReinhard.Checked = true;

                            if (Colorspace.Hdr2Sdr.Reinhard != null)
                            {
                                NudHdrReinhardContrast.Value = Colorspace.Hdr2Sdr.Reinhard.Contrast;
                                NudHdrReinhardPeak.Value = Colorspace.Hdr2Sdr.Reinhard.Peak;
                            }

                            break;
                    }

                    break;
            }
        }

        /// <summary>
        /// A get-only property holding the very instance passed to the constructor. Edits are made
        /// on that object in place, never on a copy.
        /// </summary>
        public VppColorspace Colorspace { get; }

        /// <summary>
        /// This runs for both the radio that loses its check and the one that gains it, so twice
        /// per switch. Disabling all groups before enabling the checked one keeps both runs
        /// harmless. ActiveArgument is written at once, not when the form closes.
        /// </summary>
        private void RadioButtonsChanged(object sender, EventArgs e)
        {
            Utilities.DisableChildren(gbMatrix);
            Utilities.DisableChildren(gbColorprim);
            Utilities.DisableChildren(gbTransfer);
            Utilities.DisableChildren(gbRange);
            Utilities.DisableChildren(gb3dLut);
            Utilities.DisableChildren(gbHdr2Sdr);

            if (rbNone.Checked)
                Colorspace.ActiveArgument = VppColorspace.ActiveArguments.None;

            if (rbMatrix.Checked)
            {
                Utilities.EnableChildren(gbMatrix);
                Colorspace.ActiveArgument = VppColorspace.ActiveArguments.Matrix;
            }

            if (rbColorprim.Checked)
            {
                Utilities.EnableChildren(gbColorprim);
                Colorspace.ActiveArgument = VppColorspace.ActiveArguments.ColorPrim;
            }

            if (rbTransfer.Checked)
            {
                Utilities.EnableChildren(gbTransfer);
                Colorspace.ActiveArgument = VppColorspace.ActiveArguments.Transfer;
            }

            if (rbRange.Checked)
            {
                Utilities.EnableChildren(gbRange);
                Colorspace.ActiveArgument = VppColorspace.ActiveArguments.Range;
            }

            if (rb3dLut.Checked)
            {
                Utilities.EnableChildren(gb3dLut);
                Colorspace.ActiveArgument = VppColorspace.ActiveArguments.Lut3D;
            }

            if (rbHdr2Sdr.Checked)
            {
                Utilities.EnableChildren(gbHdr2Sdr);
                Colorspace.ActiveArgument = VppColorspace.ActiveArguments.Hdr2Sdr;
            }
        }

        /// <summary>
        /// The same disable-then-enable pattern applies to the method groups. Bt2390 and None have
        /// no parameter group, so choosing them leaves all three groups disabled.
        /// </summary>
        private void HdrToSdrRadioButtons_CheckedChanged(object sender, EventArgs e)
        {
            Utilities.DisableChildren(gbHdrHable);
            Utilities.DisableChildren(gbHdrMobius);
            Utilities.DisableChildren(gbHdrReinhard);

            if (rbHdrHable.Checked)
                Utilities.EnableChildren(gbHdrHable);

            if (rbHdrMobius.Checked)
                Utilities.EnableChildren(gbHdrMobius);

            if (rbHdrReinhard.Checked)
                Utilities.EnableChildren(gbHdrReinhard);
        }

        /// <summary>
        /// A cancelled dialog returns early and keeps the current path. The using block disposes
        /// the dialog on both paths.
        /// </summary>
        private void BtnLut3dFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Multiselect = false;
                ofd.Filter = "cube files (*.cube)|*.cube|All files (*.*)|*.*";
                if (ofd.ShowDialog() != DialogResult.OK)
                    return;

                txtLut3dFile.Text = ofd.FileName;
            }
        }

        /// <summary>
        /// FormClosing fires for OK, Cancel and the close box alike. Every group is saved here, not
        /// only the active one, so inactive choices survive the next time the form opens. A combo
        /// with the blank item or nothing selected yields an empty string. The caller must use
        /// DialogResult to tell OK from Cancel.
        /// </summary>
        private void ColorspaceWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            Colorspace.Matrix = new Matrix(cbMatrixFrom.Text, cbMatrixTo.Text);
            Colorspace.ColorPrim = new ColorPrim(cbColorprimFrom.Text, cbColorprimTo.Text);
            Colorspace.Transfer = new Transfer(cbTransferFrom.Text, cbTransferTo.Text);
            Colorspace.Range = new Range(cbRangeFrom.Text, cbRangeTo.Text);
            Colorspace.Lut3D = new Lut3D(cbLut3d.Text, txtLut3dFile.Text);

            // Only the radio state decides the method. The Hable, Mobius and Reinhard values are
            // stored regardless, so switching methods later finds them again.
            var method = GetHdr2SdrMethod();
            Colorspace.Hdr2Sdr = new Hdr2Sdr
            {
                Method = method,
                SourcePeak = NudHdrMiscSourcePeak.Value,
                LdrNits = NudHdrMiscLdrNits.Value,
                Hable = new Hdr2SdrHable
                {
                    A = NudHdrHableA.Value, B = NudHdrHableB.Value, C = NudHdrHableC.Value,
                    D = NudHdrHableD.Value, E = NudHdrHableE.Value, F = NudHdrHableF.Value
                },
                Mobius = new Hdr2SdrMobius {Peak = NudHdrMobiusPeak.Value, Transition = NudHdrMobiusTransition.Value},
                Reinhard = new Hdr2SdrReinhard {Peak = NudHdrReinhardPeak.Value, Contrast = NudHdrReinhardContrast.Value}
            };
        }

        /// <summary>
        /// The checks follow a fixed order, but at most one of these radios can be checked because
        /// they share gbHdr2Sdr. None is returned when no method radio is checked, for example when
        /// HDR-to-SDR was never chosen.
        /// </summary>
        private Hdr2Sdr.Hdr2SdrMethod GetHdr2SdrMethod()
        {
            if (rbHdrBt2390.Checked)
                return Hdr2Sdr.Hdr2SdrMethod.Bt2390;

            if (rbHdrHable.Checked)
                return Hdr2Sdr.Hdr2SdrMethod.Hable;

            if (rbHdrMobius.Checked)
                return Hdr2Sdr.Hdr2SdrMethod.Mobius;

            if (rbHdrReinhard.Checked)
                return Hdr2Sdr.Hdr2SdrMethod.Reinhard;

            return Hdr2Sdr.Hdr2SdrMethod.None;
        }

        /// <summary>
        /// The container is released only on an explicit dispose, not from a finalizer. The base
        /// call disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// This builds the control tree and wires the handlers. Layout and NumericUpDown
        /// initialization are suspended first and resumed last, so the values and bounds are
        /// applied together. Each combo is a DropDownList whose first item is an empty string, so
        /// users can only pick a listed value or blank. Radios group by their parent container: the
        /// top-level choices are exclusive on the form, and the HDR method radios only within
        /// gbHdr2Sdr. OK and Cancel set DialogResult, which closes the modal form and triggers
        /// FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            btnLut3dFile = new Button();
            lblLut3dFile = new Label();
            txtLut3dFile = new TextBox();
            lblLut3d = new Label();
            cbLut3d = new ComboBox();
            rb3dLut = new RadioButton();
            rbMatrix = new RadioButton();
            gb3dLut = new GroupBox();
            gbMatrix = new GroupBox();
            lbMatrixTo = new Label();
            cbMatrixTo = new ComboBox();
            lbMatrixFrom = new Label();
            cbMatrixFrom = new ComboBox();
            rbNone = new RadioButton();
            gbColorprim = new GroupBox();
            lblColorPrimTo = new Label();
            cbColorprimTo = new ComboBox();
            lblColorPrimFrom = new Label();
            cbColorprimFrom = new ComboBox();
            rbColorprim = new RadioButton();
            gbTransfer = new GroupBox();
            lblTransferTo = new Label();
            cbTransferTo = new ComboBox();
            lblTransferFrom = new Label();
            cbTransferFrom = new ComboBox();
            rbTransfer = new RadioButton();
            gbRange = new GroupBox();
            lbRangeTo = new Label();
            cbRangeTo = new ComboBox();
            lbRangeFrom = new Label();
            cbRangeFrom = new ComboBox();
            rbRange = new RadioButton();
            btnOk = new Button();
            btnCancel = new Button();
            rbHdr2Sdr = new RadioButton();
            gbHdr2Sdr = new GroupBox();
            gbMiscSettings = new GroupBox();
            lblHdrMiscSourcePeak = new Label();
            NudHdrMiscSourcePeak = new NumericUpDown();
            NudHdrMiscLdrNits = new NumericUpDown();
            lblHdrMiscLdrNits = new Label();
            gbHdrReinhard = new GroupBox();
            LblHdrReinhardContrast = new Label();
            NudHdrReinhardContrast = new NumericUpDown();
            NudHdrReinhardPeak = new NumericUpDown();
            LblHdrReinhardPeak = new Label();
            gbHdrMobius = new GroupBox();
            LblHdrMobiusTransition = new Label();
            NudHdrMobiusTransition = new NumericUpDown();
            NudHdrMobiusPeak = new NumericUpDown();
            LblHdrMobiusPeak = new Label();
            gbHdrHable = new GroupBox();
            lblHdrHableF = new Label();
            lblHdrHableA = new Label();
            NudHdrHableF = new NumericUpDown();
            NudHdrHableA = new NumericUpDown();
            lblHdrHableE = new Label();
            NudHdrHableB = new NumericUpDown();
            NudHdrHableE = new NumericUpDown();
            lblHdrHableB = new Label();
            lblHdrHableD = new Label();
            NudHdrHableC = new NumericUpDown();
            NudHdrHableD = new NumericUpDown();
            lblHdrHableC = new Label();
            rbHdrBt2390 = new RadioButton();
            rbHdrReinhard = new RadioButton();
            rbHdrMobius = new RadioButton();
            rbHdrHable = new RadioButton();
            rbHdrNone = new RadioButton();
            gb3dLut.SuspendLayout();
            gbMatrix.SuspendLayout();
            gbColorprim.SuspendLayout();
            gbTransfer.SuspendLayout();
            gbRange.SuspendLayout();
            gbHdr2Sdr.SuspendLayout();
            gbMiscSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)NudHdrMiscSourcePeak).BeginInit();
            ((System.ComponentModel.ISupportInitialize)NudHdrMiscLdrNits).BeginInit();
            gbHdrReinhard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)NudHdrReinhardContrast).BeginInit();
            ((System.ComponentModel.ISupportInitialize)NudHdrReinhardPeak).BeginInit();
            gbHdrMobius.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)NudHdrMobiusTransition).BeginInit();
            ((System.ComponentModel.ISupportInitialize)NudHdrMobiusPeak).BeginInit();
            gbHdrHable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)NudHdrHableF).BeginInit();
            ((System.ComponentModel.ISupportInitialize)NudHdrHableA).BeginInit();
            ((System.ComponentModel.ISupportInitialize)NudHdrHableB).BeginInit();
            ((System.ComponentModel.ISupportInitialize)NudHdrHableE).BeginInit();
            ((System.ComponentModel.ISupportInitialize)NudHdrHableC).BeginInit();
            ((System.ComponentModel.ISupportInitialize)NudHdrHableD).BeginInit();
            SuspendLayout();
            // 
            // btnLut3dFile
            // 
            btnLut3dFile.Location = new Point(241, 39);
            btnLut3dFile.Name = "btnLut3dFile";
            btnLut3dFile.Size = new Size(30, 23);
            btnLut3dFile.TabIndex = 37;
            btnLut3dFile.Text = "...";
            btnLut3dFile.UseVisualStyleBackColor = true;
            btnLut3dFile.Click += BtnLut3dFile_Click;
            // 
            // lblLut3dFile
            // 
            lblLut3dFile.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lblLut3dFile.AutoSize = true;
            lblLut3dFile.ForeColor = Color.White;
            lblLut3dFile.Location = new Point(97, 26);
            lblLut3dFile.Name = "lblLut3dFile";
            lblLut3dFile.Size = new Size(64, 13);
            lblLut3dFile.TabIndex = 36;
            lblLut3dFile.Text = "3D LUT File";
            // 
            // txtLut3dFile
            // 
            txtLut3dFile.Location = new Point(100, 42);
            txtLut3dFile.Name = "txtLut3dFile";
            txtLut3dFile.Size = new Size(135, 20);
            txtLut3dFile.TabIndex = 35;
            // 
            // lblLut3d
            // 
            lblLut3d.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lblLut3d.AutoSize = true;
            lblLut3d.ForeColor = Color.White;
            lblLut3d.Location = new Point(6, 26);
            lblLut3d.Name = "lblLut3d";
            lblLut3d.Size = new Size(45, 13);
            lblLut3d.TabIndex = 34;
            lblLut3d.Text = "3D LUT";
            // 
            // cbLut3d
            // 
            cbLut3d.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            cbLut3d.DropDownStyle = ComboBoxStyle.DropDownList;
            cbLut3d.FormattingEnabled = true;
            cbLut3d.Items.AddRange(new object[] { "", "Nearest", "Trilinear", "Tetrahedral", "Pyramid", "Prism" });
            cbLut3d.Location = new Point(9, 42);
            cbLut3d.Name = "cbLut3d";
            cbLut3d.Size = new Size(80, 21);
            cbLut3d.TabIndex = 33;
            // 
            // rb3dLut
            // 
            rb3dLut.AutoSize = true;
            rb3dLut.ForeColor = Color.White;
            rb3dLut.Location = new Point(10, 407);
            rb3dLut.Name = "rb3dLut";
            rb3dLut.Size = new Size(63, 17);
            rb3dLut.TabIndex = 2;
            rb3dLut.TabStop = true;
            rb3dLut.Text = "3D LUT";
            rb3dLut.UseVisualStyleBackColor = true;
            rb3dLut.CheckedChanged += RadioButtonsChanged;
            // 
            // rbMatrix
            // 
            rbMatrix.AutoSize = true;
            rbMatrix.ForeColor = Color.White;
            rbMatrix.Location = new Point(10, 35);
            rbMatrix.Name = "rbMatrix";
            rbMatrix.Size = new Size(53, 17);
            rbMatrix.TabIndex = 3;
            rbMatrix.TabStop = true;
            rbMatrix.Text = "Matrix";
            rbMatrix.UseVisualStyleBackColor = true;
            rbMatrix.CheckedChanged += RadioButtonsChanged;
            // 
            // gb3dLut
            // 
            gb3dLut.Controls.Add(lblLut3d);
            gb3dLut.Controls.Add(cbLut3d);
            gb3dLut.Controls.Add(txtLut3dFile);
            gb3dLut.Controls.Add(btnLut3dFile);
            gb3dLut.Controls.Add(lblLut3dFile);
            gb3dLut.ForeColor = Color.White;
            gb3dLut.Location = new Point(84, 407);
            gb3dLut.Name = "gb3dLut";
            gb3dLut.Size = new Size(282, 82);
            gb3dLut.TabIndex = 40;
            gb3dLut.TabStop = false;
            gb3dLut.Text = "3D LUT";
            // 
            // gbMatrix
            // 
            gbMatrix.Controls.Add(lbMatrixTo);
            gbMatrix.Controls.Add(cbMatrixTo);
            gbMatrix.Controls.Add(lbMatrixFrom);
            gbMatrix.Controls.Add(cbMatrixFrom);
            gbMatrix.ForeColor = Color.White;
            gbMatrix.Location = new Point(84, 35);
            gbMatrix.Name = "gbMatrix";
            gbMatrix.Size = new Size(282, 82);
            gbMatrix.TabIndex = 41;
            gbMatrix.TabStop = false;
            gbMatrix.Text = "Matrix";
            // 
            // lbMatrixTo
            // 
            lbMatrixTo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lbMatrixTo.AutoSize = true;
            lbMatrixTo.ForeColor = Color.White;
            lbMatrixTo.Location = new Point(97, 26);
            lbMatrixTo.Name = "lbMatrixTo";
            lbMatrixTo.Size = new Size(20, 13);
            lbMatrixTo.TabIndex = 21;
            lbMatrixTo.Text = "To";
            // 
            // cbMatrixTo
            // 
            cbMatrixTo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            cbMatrixTo.DropDownStyle = ComboBoxStyle.DropDownList;
            cbMatrixTo.FormattingEnabled = true;
            cbMatrixTo.Items.AddRange(new object[] { "", "bt709", "smpte170m", "bt470bg", "smpte240m", "YCgCo", "fcc", "GBR", "bt2020nc", "bt2020c", "auto" });
            cbMatrixTo.Location = new Point(100, 42);
            cbMatrixTo.Name = "cbMatrixTo";
            cbMatrixTo.Size = new Size(80, 21);
            cbMatrixTo.TabIndex = 20;
            // 
            // lbMatrixFrom
            // 
            lbMatrixFrom.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lbMatrixFrom.AutoSize = true;
            lbMatrixFrom.ForeColor = Color.White;
            lbMatrixFrom.Location = new Point(6, 26);
            lbMatrixFrom.Name = "lbMatrixFrom";
            lbMatrixFrom.Size = new Size(30, 13);
            lbMatrixFrom.TabIndex = 19;
            lbMatrixFrom.Text = "From";
            // 
            // cbMatrixFrom
            // 
            cbMatrixFrom.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            cbMatrixFrom.DropDownStyle = ComboBoxStyle.DropDownList;
            cbMatrixFrom.FormattingEnabled = true;
            cbMatrixFrom.Items.AddRange(new object[] { "", "bt709", "smpte170m", "bt470bg", "smpte240m", "YCgCo", "fcc", "GBR", "bt2020nc", "bt2020c", "auto" });
            cbMatrixFrom.Location = new Point(9, 42);
            cbMatrixFrom.Name = "cbMatrixFrom";
            cbMatrixFrom.Size = new Size(80, 21);
            cbMatrixFrom.TabIndex = 18;
            // 
            // rbNone
            // 
            rbNone.AutoSize = true;
            rbNone.ForeColor = Color.White;
            rbNone.Location = new Point(10, 12);
            rbNone.Name = "rbNone";
            rbNone.Size = new Size(51, 17);
            rbNone.TabIndex = 1;
            rbNone.TabStop = true;
            rbNone.Text = "None";
            rbNone.UseVisualStyleBackColor = true;
            rbNone.CheckedChanged += RadioButtonsChanged;
            // 
            // gbColorprim
            // 
            gbColorprim.Controls.Add(lblColorPrimTo);
            gbColorprim.Controls.Add(cbColorprimTo);
            gbColorprim.Controls.Add(lblColorPrimFrom);
            gbColorprim.Controls.Add(cbColorprimFrom);
            gbColorprim.ForeColor = Color.White;
            gbColorprim.Location = new Point(84, 128);
            gbColorprim.Name = "gbColorprim";
            gbColorprim.Size = new Size(282, 82);
            gbColorprim.TabIndex = 43;
            gbColorprim.TabStop = false;
            gbColorprim.Text = "Colorprim";
            // 
            // lblColorPrimTo
            // 
            lblColorPrimTo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lblColorPrimTo.AutoSize = true;
            lblColorPrimTo.ForeColor = Color.White;
            lblColorPrimTo.Location = new Point(97, 26);
            lblColorPrimTo.Name = "lblColorPrimTo";
            lblColorPrimTo.Size = new Size(20, 13);
            lblColorPrimTo.TabIndex = 21;
            lblColorPrimTo.Text = "To";
            // 
            // cbColorprimTo
            // 
            cbColorprimTo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            cbColorprimTo.DropDownStyle = ComboBoxStyle.DropDownList;
            cbColorprimTo.FormattingEnabled = true;
            cbColorprimTo.Items.AddRange(new object[] { "", "bt709", "smpte170m", "bt470m", "bt470bg", "smpte240m", "film", "bt2020", "auto" });
            cbColorprimTo.Location = new Point(100, 42);
            cbColorprimTo.Name = "cbColorprimTo";
            cbColorprimTo.Size = new Size(80, 21);
            cbColorprimTo.TabIndex = 20;
            // 
            // lblColorPrimFrom
            // 
            lblColorPrimFrom.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lblColorPrimFrom.AutoSize = true;
            lblColorPrimFrom.ForeColor = Color.White;
            lblColorPrimFrom.Location = new Point(6, 26);
            lblColorPrimFrom.Name = "lblColorPrimFrom";
            lblColorPrimFrom.Size = new Size(30, 13);
            lblColorPrimFrom.TabIndex = 19;
            lblColorPrimFrom.Text = "From";
            // 
            // cbColorprimFrom
            // 
            cbColorprimFrom.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            cbColorprimFrom.DropDownStyle = ComboBoxStyle.DropDownList;
            cbColorprimFrom.FormattingEnabled = true;
            cbColorprimFrom.Items.AddRange(new object[] { "", "bt709", "smpte170m", "bt470m", "bt470bg", "smpte240m", "film", "bt2020", "auto" });
            cbColorprimFrom.Location = new Point(9, 42);
            cbColorprimFrom.Name = "cbColorprimFrom";
            cbColorprimFrom.Size = new Size(80, 21);
            cbColorprimFrom.TabIndex = 18;
            // 
            // rbColorprim
            // 
            rbColorprim.AutoSize = true;
            rbColorprim.ForeColor = Color.White;
            rbColorprim.Location = new Point(10, 128);
            rbColorprim.Name = "rbColorprim";
            rbColorprim.Size = new Size(68, 17);
            rbColorprim.TabIndex = 42;
            rbColorprim.TabStop = true;
            rbColorprim.Text = "Colorprim";
            rbColorprim.UseVisualStyleBackColor = true;
            rbColorprim.CheckedChanged += RadioButtonsChanged;
            // 
            // gbTransfer
            // 
            gbTransfer.Controls.Add(lblTransferTo);
            gbTransfer.Controls.Add(cbTransferTo);
            gbTransfer.Controls.Add(lblTransferFrom);
            gbTransfer.Controls.Add(cbTransferFrom);
            gbTransfer.ForeColor = Color.White;
            gbTransfer.Location = new Point(84, 221);
            gbTransfer.Name = "gbTransfer";
            gbTransfer.Size = new Size(282, 82);
            gbTransfer.TabIndex = 45;
            gbTransfer.TabStop = false;
            gbTransfer.Text = "Transfer";
            // 
            // lblTransferTo
            // 
            lblTransferTo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lblTransferTo.AutoSize = true;
            lblTransferTo.ForeColor = Color.White;
            lblTransferTo.Location = new Point(97, 26);
            lblTransferTo.Name = "lblTransferTo";
            lblTransferTo.Size = new Size(20, 13);
            lblTransferTo.TabIndex = 21;
            lblTransferTo.Text = "To";
            // 
            // cbTransferTo
            // 
            cbTransferTo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            cbTransferTo.DropDownStyle = ComboBoxStyle.DropDownList;
            cbTransferTo.FormattingEnabled = true;
            cbTransferTo.Items.AddRange(new object[] { "", "bt709", "smpte170m", "bt470m", "bt470bg", "smpte240m", "linear", "log100", "log316", "iec61966-2-4", "iec61966-2-1", "bt2020-10", "bt2020-12", "smpte2084", "arib-std-b67", "auto" });
            cbTransferTo.Location = new Point(100, 42);
            cbTransferTo.Name = "cbTransferTo";
            cbTransferTo.Size = new Size(80, 21);
            cbTransferTo.TabIndex = 20;
            // 
            // lblTransferFrom
            // 
            lblTransferFrom.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lblTransferFrom.AutoSize = true;
            lblTransferFrom.ForeColor = Color.White;
            lblTransferFrom.Location = new Point(6, 26);
            lblTransferFrom.Name = "lblTransferFrom";
            lblTransferFrom.Size = new Size(30, 13);
            lblTransferFrom.TabIndex = 19;
            lblTransferFrom.Text = "From";
            // 
            // cbTransferFrom
            // 
            cbTransferFrom.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            cbTransferFrom.DropDownStyle = ComboBoxStyle.DropDownList;
            cbTransferFrom.FormattingEnabled = true;
            cbTransferFrom.Items.AddRange(new object[] { "", "bt709", "smpte170m", "bt470m", "bt470bg", "smpte240m", "linear", "log100", "log316", "iec61966-2-4", "iec61966-2-1", "bt2020-10", "bt2020-12", "smpte2084", "arib-std-b67", "auto" });
            cbTransferFrom.Location = new Point(9, 42);
            cbTransferFrom.Name = "cbTransferFrom";
            cbTransferFrom.Size = new Size(80, 21);
            cbTransferFrom.TabIndex = 18;
            // 
            // rbTransfer
            // 
            rbTransfer.AutoSize = true;
            rbTransfer.ForeColor = Color.White;
            rbTransfer.Location = new Point(10, 221);
            rbTransfer.Name = "rbTransfer";
            rbTransfer.Size = new Size(64, 17);
            rbTransfer.TabIndex = 44;
            rbTransfer.TabStop = true;
            rbTransfer.Text = "Transfer";
            rbTransfer.UseVisualStyleBackColor = true;
            rbTransfer.CheckedChanged += RadioButtonsChanged;
            // 
            // gbRange
            // 
            gbRange.Controls.Add(lbRangeTo);
            gbRange.Controls.Add(cbRangeTo);
            gbRange.Controls.Add(lbRangeFrom);
            gbRange.Controls.Add(cbRangeFrom);
            gbRange.ForeColor = Color.White;
            gbRange.Location = new Point(84, 314);
            gbRange.Name = "gbRange";
            gbRange.Size = new Size(282, 82);
            gbRange.TabIndex = 47;
            gbRange.TabStop = false;
            gbRange.Text = "Range";
            // 
            // lbRangeTo
            // 
            lbRangeTo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lbRangeTo.AutoSize = true;
            lbRangeTo.ForeColor = Color.White;
            lbRangeTo.Location = new Point(97, 26);
            lbRangeTo.Name = "lbRangeTo";
            lbRangeTo.Size = new Size(20, 13);
            lbRangeTo.TabIndex = 21;
            lbRangeTo.Text = "To";
            // 
            // cbRangeTo
            // 
            cbRangeTo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            cbRangeTo.DropDownStyle = ComboBoxStyle.DropDownList;
            cbRangeTo.FormattingEnabled = true;
            cbRangeTo.Items.AddRange(new object[] { "", "limited", "full", "auto" });
            cbRangeTo.Location = new Point(100, 42);
            cbRangeTo.Name = "cbRangeTo";
            cbRangeTo.Size = new Size(80, 21);
            cbRangeTo.TabIndex = 20;
            // 
            // lbRangeFrom
            // 
            lbRangeFrom.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lbRangeFrom.AutoSize = true;
            lbRangeFrom.ForeColor = Color.White;
            lbRangeFrom.Location = new Point(6, 26);
            lbRangeFrom.Name = "lbRangeFrom";
            lbRangeFrom.Size = new Size(30, 13);
            lbRangeFrom.TabIndex = 19;
            lbRangeFrom.Text = "From";
            // 
            // cbRangeFrom
            // 
            cbRangeFrom.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            cbRangeFrom.DropDownStyle = ComboBoxStyle.DropDownList;
            cbRangeFrom.FormattingEnabled = true;
            cbRangeFrom.Items.AddRange(new object[] { "", "limited", "full", "auto" });
            cbRangeFrom.Location = new Point(9, 42);
            cbRangeFrom.Name = "cbRangeFrom";
            cbRangeFrom.Size = new Size(80, 21);
            cbRangeFrom.TabIndex = 18;
            // 
            // rbRange
            // 
            rbRange.AutoSize = true;
            rbRange.ForeColor = Color.White;
            rbRange.Location = new Point(10, 314);
            rbRange.Name = "rbRange";
            rbRange.Size = new Size(57, 17);
            rbRange.TabIndex = 46;
            rbRange.TabStop = true;
            rbRange.Text = "Range";
            rbRange.UseVisualStyleBackColor = true;
            rbRange.CheckedChanged += RadioButtonsChanged;
            // 
            // btnOk
            // 
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Location = new Point(616, 505);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(75, 23);
            btnOk.TabIndex = 48;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(697, 505);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 49;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // rbHdr2Sdr
            // 
            rbHdr2Sdr.AutoSize = true;
            rbHdr2Sdr.ForeColor = Color.White;
            rbHdr2Sdr.Location = new Point(377, 35);
            rbHdr2Sdr.Name = "rbHdr2Sdr";
            rbHdr2Sdr.Size = new Size(103, 17);
            rbHdr2Sdr.TabIndex = 50;
            rbHdr2Sdr.TabStop = true;
            rbHdr2Sdr.Text = "HDR10 To SDR";
            rbHdr2Sdr.UseVisualStyleBackColor = true;
            rbHdr2Sdr.CheckedChanged += RadioButtonsChanged;
            // 
            // gbHdr2Sdr
            // 
            gbHdr2Sdr.Controls.Add(gbMiscSettings);
            gbHdr2Sdr.Controls.Add(gbHdrReinhard);
            gbHdr2Sdr.Controls.Add(gbHdrMobius);
            gbHdr2Sdr.Controls.Add(gbHdrHable);
            gbHdr2Sdr.Controls.Add(rbHdrBt2390);
            gbHdr2Sdr.Controls.Add(rbHdrReinhard);
            gbHdr2Sdr.Controls.Add(rbHdrMobius);
            gbHdr2Sdr.Controls.Add(rbHdrHable);
            gbHdr2Sdr.Controls.Add(rbHdrNone);
            gbHdr2Sdr.ForeColor = Color.White;
            gbHdr2Sdr.Location = new Point(486, 35);
            gbHdr2Sdr.Name = "gbHdr2Sdr";
            gbHdr2Sdr.Size = new Size(286, 454);
            gbHdr2Sdr.TabIndex = 51;
            gbHdr2Sdr.TabStop = false;
            // 
            // gbMiscSettings
            // 
            gbMiscSettings.Controls.Add(lblHdrMiscSourcePeak);
            gbMiscSettings.Controls.Add(NudHdrMiscSourcePeak);
            gbMiscSettings.Controls.Add(NudHdrMiscLdrNits);
            gbMiscSettings.Controls.Add(lblHdrMiscLdrNits);
            gbMiscSettings.ForeColor = Color.White;
            gbMiscSettings.Location = new Point(11, 47);
            gbMiscSettings.Name = "gbMiscSettings";
            gbMiscSettings.Size = new Size(259, 58);
            gbMiscSettings.TabIndex = 55;
            gbMiscSettings.TabStop = false;
            gbMiscSettings.Text = "Misc settings";
            // 
            // lblHdrMiscSourcePeak
            // 
            lblHdrMiscSourcePeak.AutoSize = true;
            lblHdrMiscSourcePeak.Location = new Point(8, 26);
            lblHdrMiscSourcePeak.Name = "lblHdrMiscSourcePeak";
            lblHdrMiscSourcePeak.Size = new Size(71, 13);
            lblHdrMiscSourcePeak.TabIndex = 10;
            lblHdrMiscSourcePeak.Text = "Source peak:";
            // 
            // NudHdrMiscSourcePeak
            // 
            NudHdrMiscSourcePeak.Location = new Point(85, 24);
            NudHdrMiscSourcePeak.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            NudHdrMiscSourcePeak.Name = "NudHdrMiscSourcePeak";
            NudHdrMiscSourcePeak.Size = new Size(51, 20);
            NudHdrMiscSourcePeak.TabIndex = 9;
            NudHdrMiscSourcePeak.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            // 
            // NudHdrMiscLdrNits
            // 
            NudHdrMiscLdrNits.Location = new Point(196, 24);
            NudHdrMiscLdrNits.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            NudHdrMiscLdrNits.Name = "NudHdrMiscLdrNits";
            NudHdrMiscLdrNits.Size = new Size(51, 20);
            NudHdrMiscLdrNits.TabIndex = 11;
            NudHdrMiscLdrNits.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // lblHdrMiscLdrNits
            // 
            lblHdrMiscLdrNits.AutoSize = true;
            lblHdrMiscLdrNits.Location = new Point(142, 26);
            lblHdrMiscLdrNits.Name = "lblHdrMiscLdrNits";
            lblHdrMiscLdrNits.Size = new Size(48, 13);
            lblHdrMiscLdrNits.TabIndex = 12;
            lblHdrMiscLdrNits.Text = "LDR nits";
            // 
            // gbHdrReinhard
            // 
            gbHdrReinhard.Controls.Add(LblHdrReinhardContrast);
            gbHdrReinhard.Controls.Add(NudHdrReinhardContrast);
            gbHdrReinhard.Controls.Add(NudHdrReinhardPeak);
            gbHdrReinhard.Controls.Add(LblHdrReinhardPeak);
            gbHdrReinhard.ForeColor = Color.White;
            gbHdrReinhard.Location = new Point(11, 375);
            gbHdrReinhard.Name = "gbHdrReinhard";
            gbHdrReinhard.Size = new Size(259, 58);
            gbHdrReinhard.TabIndex = 54;
            gbHdrReinhard.TabStop = false;
            // 
            // LblHdrReinhardContrast
            // 
            LblHdrReinhardContrast.AutoSize = true;
            LblHdrReinhardContrast.Location = new Point(8, 26);
            LblHdrReinhardContrast.Name = "LblHdrReinhardContrast";
            LblHdrReinhardContrast.Size = new Size(49, 13);
            LblHdrReinhardContrast.TabIndex = 10;
            LblHdrReinhardContrast.Text = "Contrast:";
            // 
            // NudHdrReinhardContrast
            // 
            NudHdrReinhardContrast.DecimalPlaces = 2;
            NudHdrReinhardContrast.Location = new Point(70, 24);
            NudHdrReinhardContrast.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            NudHdrReinhardContrast.Name = "NudHdrReinhardContrast";
            NudHdrReinhardContrast.Size = new Size(51, 20);
            NudHdrReinhardContrast.TabIndex = 9;
            NudHdrReinhardContrast.Value = new decimal(new int[] { 5, 0, 0, 65536 });
            // 
            // NudHdrReinhardPeak
            // 
            NudHdrReinhardPeak.DecimalPlaces = 2;
            NudHdrReinhardPeak.Location = new Point(168, 24);
            NudHdrReinhardPeak.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            NudHdrReinhardPeak.Name = "NudHdrReinhardPeak";
            NudHdrReinhardPeak.Size = new Size(51, 20);
            NudHdrReinhardPeak.TabIndex = 11;
            NudHdrReinhardPeak.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // LblHdrReinhardPeak
            // 
            LblHdrReinhardPeak.AutoSize = true;
            LblHdrReinhardPeak.Location = new Point(127, 26);
            LblHdrReinhardPeak.Name = "LblHdrReinhardPeak";
            LblHdrReinhardPeak.Size = new Size(35, 13);
            LblHdrReinhardPeak.TabIndex = 12;
            LblHdrReinhardPeak.Text = "Peak:";
            // 
            // gbHdrMobius
            // 
            gbHdrMobius.Controls.Add(LblHdrMobiusTransition);
            gbHdrMobius.Controls.Add(NudHdrMobiusTransition);
            gbHdrMobius.Controls.Add(NudHdrMobiusPeak);
            gbHdrMobius.Controls.Add(LblHdrMobiusPeak);
            gbHdrMobius.ForeColor = Color.White;
            gbHdrMobius.Location = new Point(11, 283);
            gbHdrMobius.Name = "gbHdrMobius";
            gbHdrMobius.Size = new Size(259, 58);
            gbHdrMobius.TabIndex = 53;
            gbHdrMobius.TabStop = false;
            // 
            // LblHdrMobiusTransition
            // 
            LblHdrMobiusTransition.AutoSize = true;
            LblHdrMobiusTransition.Location = new Point(8, 26);
            LblHdrMobiusTransition.Name = "LblHdrMobiusTransition";
            LblHdrMobiusTransition.Size = new Size(56, 13);
            LblHdrMobiusTransition.TabIndex = 10;
            LblHdrMobiusTransition.Text = "Transition:";
            // 
            // NudHdrMobiusTransition
            // 
            NudHdrMobiusTransition.DecimalPlaces = 2;
            NudHdrMobiusTransition.Location = new Point(70, 24);
            NudHdrMobiusTransition.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            NudHdrMobiusTransition.Name = "NudHdrMobiusTransition";
            NudHdrMobiusTransition.Size = new Size(51, 20);
            NudHdrMobiusTransition.TabIndex = 9;
            NudHdrMobiusTransition.Value = new decimal(new int[] { 3, 0, 0, 65536 });
            // 
            // NudHdrMobiusPeak
            // 
            NudHdrMobiusPeak.DecimalPlaces = 2;
            NudHdrMobiusPeak.Location = new Point(168, 24);
            NudHdrMobiusPeak.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            NudHdrMobiusPeak.Name = "NudHdrMobiusPeak";
            NudHdrMobiusPeak.Size = new Size(51, 20);
            NudHdrMobiusPeak.TabIndex = 11;
            NudHdrMobiusPeak.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // LblHdrMobiusPeak
            // 
            LblHdrMobiusPeak.AutoSize = true;
            LblHdrMobiusPeak.Location = new Point(127, 26);
            LblHdrMobiusPeak.Name = "LblHdrMobiusPeak";
            LblHdrMobiusPeak.Size = new Size(35, 13);
            LblHdrMobiusPeak.TabIndex = 12;
            LblHdrMobiusPeak.Text = "Peak:";
            // 
            // gbHdrHable
            // 
            gbHdrHable.Controls.Add(lblHdrHableF);
            gbHdrHable.Controls.Add(lblHdrHableA);
            gbHdrHable.Controls.Add(NudHdrHableF);
            gbHdrHable.Controls.Add(NudHdrHableA);
            gbHdrHable.Controls.Add(lblHdrHableE);
            gbHdrHable.Controls.Add(NudHdrHableB);
            gbHdrHable.Controls.Add(NudHdrHableE);
            gbHdrHable.Controls.Add(lblHdrHableB);
            gbHdrHable.Controls.Add(lblHdrHableD);
            gbHdrHable.Controls.Add(NudHdrHableC);
            gbHdrHable.Controls.Add(NudHdrHableD);
            gbHdrHable.Controls.Add(lblHdrHableC);
            gbHdrHable.ForeColor = Color.White;
            gbHdrHable.Location = new Point(11, 157);
            gbHdrHable.Name = "gbHdrHable";
            gbHdrHable.Size = new Size(259, 92);
            gbHdrHable.TabIndex = 52;
            gbHdrHable.TabStop = false;
            // 
            // lblHdrHableF
            // 
            lblHdrHableF.AutoSize = true;
            lblHdrHableF.Location = new Point(166, 61);
            lblHdrHableF.Name = "lblHdrHableF";
            lblHdrHableF.Size = new Size(13, 13);
            lblHdrHableF.TabIndex = 20;
            lblHdrHableF.Text = "f:";
            // 
            // lblHdrHableA
            // 
            lblHdrHableA.AutoSize = true;
            lblHdrHableA.Location = new Point(8, 26);
            lblHdrHableA.Name = "lblHdrHableA";
            lblHdrHableA.Size = new Size(16, 13);
            lblHdrHableA.TabIndex = 10;
            lblHdrHableA.Text = "a:";
            // 
            // NudHdrHableF
            // 
            NudHdrHableF.DecimalPlaces = 2;
            NudHdrHableF.Location = new Point(188, 59);
            NudHdrHableF.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            NudHdrHableF.Name = "NudHdrHableF";
            NudHdrHableF.Size = new Size(51, 20);
            NudHdrHableF.TabIndex = 19;
            NudHdrHableF.Value = new decimal(new int[] { 3, 0, 0, 65536 });
            // 
            // NudHdrHableA
            // 
            NudHdrHableA.DecimalPlaces = 2;
            NudHdrHableA.Location = new Point(30, 24);
            NudHdrHableA.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            NudHdrHableA.Name = "NudHdrHableA";
            NudHdrHableA.Size = new Size(51, 20);
            NudHdrHableA.TabIndex = 9;
            NudHdrHableA.Value = new decimal(new int[] { 22, 0, 0, 131072 });
            // 
            // lblHdrHableE
            // 
            lblHdrHableE.AutoSize = true;
            lblHdrHableE.Location = new Point(87, 59);
            lblHdrHableE.Name = "lblHdrHableE";
            lblHdrHableE.Size = new Size(16, 13);
            lblHdrHableE.TabIndex = 18;
            lblHdrHableE.Text = "e:";
            // 
            // NudHdrHableB
            // 
            NudHdrHableB.DecimalPlaces = 2;
            NudHdrHableB.Location = new Point(109, 24);
            NudHdrHableB.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            NudHdrHableB.Name = "NudHdrHableB";
            NudHdrHableB.Size = new Size(51, 20);
            NudHdrHableB.TabIndex = 11;
            NudHdrHableB.Value = new decimal(new int[] { 3, 0, 0, 65536 });
            // 
            // NudHdrHableE
            // 
            NudHdrHableE.DecimalPlaces = 2;
            NudHdrHableE.Location = new Point(109, 57);
            NudHdrHableE.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            NudHdrHableE.Name = "NudHdrHableE";
            NudHdrHableE.Size = new Size(51, 20);
            NudHdrHableE.TabIndex = 17;
            NudHdrHableE.Value = new decimal(new int[] { 1, 0, 0, 131072 });
            // 
            // lblHdrHableB
            // 
            lblHdrHableB.AutoSize = true;
            lblHdrHableB.Location = new Point(87, 26);
            lblHdrHableB.Name = "lblHdrHableB";
            lblHdrHableB.Size = new Size(16, 13);
            lblHdrHableB.TabIndex = 12;
            lblHdrHableB.Text = "b:";
            // 
            // lblHdrHableD
            // 
            lblHdrHableD.AutoSize = true;
            lblHdrHableD.Location = new Point(8, 57);
            lblHdrHableD.Name = "lblHdrHableD";
            lblHdrHableD.Size = new Size(16, 13);
            lblHdrHableD.TabIndex = 16;
            lblHdrHableD.Text = "d:";
            // 
            // NudHdrHableC
            // 
            NudHdrHableC.DecimalPlaces = 2;
            NudHdrHableC.Location = new Point(188, 24);
            NudHdrHableC.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            NudHdrHableC.Name = "NudHdrHableC";
            NudHdrHableC.Size = new Size(51, 20);
            NudHdrHableC.TabIndex = 13;
            NudHdrHableC.Value = new decimal(new int[] { 1, 0, 0, 65536 });
            // 
            // NudHdrHableD
            // 
            NudHdrHableD.DecimalPlaces = 2;
            NudHdrHableD.Location = new Point(30, 55);
            NudHdrHableD.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            NudHdrHableD.Name = "NudHdrHableD";
            NudHdrHableD.Size = new Size(51, 20);
            NudHdrHableD.TabIndex = 15;
            NudHdrHableD.Value = new decimal(new int[] { 2, 0, 0, 65536 });
            // 
            // lblHdrHableC
            // 
            lblHdrHableC.AutoSize = true;
            lblHdrHableC.Location = new Point(166, 26);
            lblHdrHableC.Name = "lblHdrHableC";
            lblHdrHableC.Size = new Size(16, 13);
            lblHdrHableC.TabIndex = 14;
            lblHdrHableC.Text = "c:";
            // 
            // rbHdrBt2390
            // 
            rbHdrBt2390.AutoSize = true;
            rbHdrBt2390.ForeColor = Color.White;
            rbHdrBt2390.Location = new Point(11, 111);
            rbHdrBt2390.Name = "rbHdrBt2390";
            rbHdrBt2390.Size = new Size(58, 17);
            rbHdrBt2390.TabIndex = 8;
            rbHdrBt2390.TabStop = true;
            rbHdrBt2390.Text = "bt2390";
            rbHdrBt2390.UseVisualStyleBackColor = true;
            rbHdrBt2390.CheckedChanged += HdrToSdrRadioButtons_CheckedChanged;
            // 
            // rbHdrReinhard
            // 
            rbHdrReinhard.AutoSize = true;
            rbHdrReinhard.ForeColor = Color.White;
            rbHdrReinhard.Location = new Point(11, 352);
            rbHdrReinhard.Name = "rbHdrReinhard";
            rbHdrReinhard.Size = new Size(68, 17);
            rbHdrReinhard.TabIndex = 7;
            rbHdrReinhard.TabStop = true;
            rbHdrReinhard.Text = "Reinhard";
            rbHdrReinhard.UseVisualStyleBackColor = true;
            rbHdrReinhard.CheckedChanged += HdrToSdrRadioButtons_CheckedChanged;
            // 
            // rbHdrMobius
            // 
            rbHdrMobius.AutoSize = true;
            rbHdrMobius.ForeColor = Color.White;
            rbHdrMobius.Location = new Point(11, 260);
            rbHdrMobius.Name = "rbHdrMobius";
            rbHdrMobius.Size = new Size(59, 17);
            rbHdrMobius.TabIndex = 6;
            rbHdrMobius.TabStop = true;
            rbHdrMobius.Text = "Mobius";
            rbHdrMobius.UseVisualStyleBackColor = true;
            rbHdrMobius.CheckedChanged += HdrToSdrRadioButtons_CheckedChanged;
            // 
            // rbHdrHable
            // 
            rbHdrHable.AutoSize = true;
            rbHdrHable.ForeColor = Color.White;
            rbHdrHable.Location = new Point(11, 134);
            rbHdrHable.Name = "rbHdrHable";
            rbHdrHable.Size = new Size(53, 17);
            rbHdrHable.TabIndex = 5;
            rbHdrHable.TabStop = true;
            rbHdrHable.Text = "Hable";
            rbHdrHable.UseVisualStyleBackColor = true;
            rbHdrHable.CheckedChanged += HdrToSdrRadioButtons_CheckedChanged;
            // 
            // rbHdrNone
            // 
            rbHdrNone.AutoSize = true;
            rbHdrNone.ForeColor = Color.White;
            rbHdrNone.Location = new Point(11, 24);
            rbHdrNone.Name = "rbHdrNone";
            rbHdrNone.Size = new Size(51, 17);
            rbHdrNone.TabIndex = 4;
            rbHdrNone.TabStop = true;
            rbHdrNone.Text = "None";
            rbHdrNone.UseVisualStyleBackColor = true;
            rbHdrNone.CheckedChanged += HdrToSdrRadioButtons_CheckedChanged;
            // 
            // ColorspaceWindow
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(18, 18, 18);
            ClientSize = new Size(791, 540);
            Controls.Add(gbHdr2Sdr);
            Controls.Add(rbHdr2Sdr);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            Controls.Add(gbRange);
            Controls.Add(rbRange);
            Controls.Add(gbTransfer);
            Controls.Add(rbTransfer);
            Controls.Add(gbColorprim);
            Controls.Add(rbNone);
            Controls.Add(rbColorprim);
            Controls.Add(gbMatrix);
            Controls.Add(gb3dLut);
            Controls.Add(rbMatrix);
            Controls.Add(rb3dLut);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "ColorspaceWindow";
            StartPosition = FormStartPosition.CenterParent;
            Text = " VPP Colorspace";
            FormClosing += ColorspaceWindow_FormClosing;
            gb3dLut.ResumeLayout(false);
            gb3dLut.PerformLayout();
            gbMatrix.ResumeLayout(false);
            gbMatrix.PerformLayout();
            gbColorprim.ResumeLayout(false);
            gbColorprim.PerformLayout();
            gbTransfer.ResumeLayout(false);
            gbTransfer.PerformLayout();
            gbRange.ResumeLayout(false);
            gbRange.PerformLayout();
            gbHdr2Sdr.ResumeLayout(false);
            gbHdr2Sdr.PerformLayout();
            gbMiscSettings.ResumeLayout(false);
            gbMiscSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)NudHdrMiscSourcePeak).EndInit();
            ((System.ComponentModel.ISupportInitialize)NudHdrMiscLdrNits).EndInit();
            gbHdrReinhard.ResumeLayout(false);
            gbHdrReinhard.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)NudHdrReinhardContrast).EndInit();
            ((System.ComponentModel.ISupportInitialize)NudHdrReinhardPeak).EndInit();
            gbHdrMobius.ResumeLayout(false);
            gbHdrMobius.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)NudHdrMobiusTransition).EndInit();
            ((System.ComponentModel.ISupportInitialize)NudHdrMobiusPeak).EndInit();
            gbHdrHable.ResumeLayout(false);
            gbHdrHable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)NudHdrHableF).EndInit();
            ((System.ComponentModel.ISupportInitialize)NudHdrHableA).EndInit();
            ((System.ComponentModel.ISupportInitialize)NudHdrHableB).EndInit();
            ((System.ComponentModel.ISupportInitialize)NudHdrHableE).EndInit();
            ((System.ComponentModel.ISupportInitialize)NudHdrHableC).EndInit();
            ((System.ComponentModel.ISupportInitialize)NudHdrHableD).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
