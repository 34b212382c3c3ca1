/*
 * Recolors a Windows Forms form and all of its nested controls for a light or dark look, chosen
 * once in the constructor. Each theme picks two background colors and a text color and hands them
 * to a recursive walk. For each control, that walk chooses which of the colors to apply from the
 * control's name prefix.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace RenbeTix {
    public class Theme {
        private readonly Form _form;
        public ColorThemes ColorTheme { get; set; }

        public enum ColorThemes {
            Light,
            Dark
        };

        public Theme(Form form, ColorThemes colorTheme) {
            _form = form;

            switch (colorTheme) {
                case ColorThemes.Light:
                    SetLightColorTheme();
                    break;
                case ColorThemes.Dark:
                    SetDarkColorTheme();
                    break;
                default:
                    SetLightColorTheme();
                    break;
            }
        }

        private void SetLightColorTheme() {
            ColorTheme = ColorThemes.Light;
            var backcolor1 = SystemColors.Control;
            var backcolor2 = SystemColors.Control;
            var textcolor = SystemColors.ControlText;
            SetColorTheme(backcolor1, backcolor2, textcolor);
        }

        private void SetDarkColorTheme() {
            ColorTheme = ColorThemes.Dark;
            var backcolor1 = Color.FromArgb(18, 18, 18);
            var backcolor2 = Color.FromArgb(30, 30, 30);
            var textcolor = Color.White;
            SetColorTheme(backcolor1, backcolor2, textcolor);
        }

        private void SetColorTheme(Color b1, Color b2, Color f1) {
            _form.BackColor = b1;

            LoopControls(_form.Controls, b1, b2, f1);
        }

        /// <summary>
        /// Children are recolored before their parent, depth first through every level of nesting.
        /// </summary>
        private static void LoopControls(IEnumerable controls, Color b1, Color b2, Color f1) {
            foreach (Control c in controls) {
                if (c.Controls.Count > 0) {
                    LoopControls(c.Controls, b1, b2, f1);
                }

                ProcessControl(b1, b2, f1, c);
            }
        }

        private static void ProcessControl(Color b1, Color b2, Color f1, Control c) {
            if (c.Name.StartsWith("llbl")) {
                ((LinkLabel) c).LinkColor = f1;
            }

            // The checks run in order, and later ones override earlier ones. A control named
            // "lblTitle" matches "lb" and gets background b2 and text f1, then matches "lbl" and
            // its background becomes b1; buttons likewise end with b1. Controls whose names match
            // no prefix keep their colors.
            if (c.Name.StartsWith("lb") || c.Name.StartsWith("rtb") || c.Name.StartsWith("txt") || c.Name.StartsWith("tab") || c.Name.StartsWith("gb") || c.Name.StartsWith("cb") || c.Name.StartsWith("rb") || c.Name.StartsWith("btn")) {
                c.BackColor = b2;
                c.ForeColor = f1;
            }

            if (c.Name.StartsWith("lbl")) {
                c.BackColor = b1;
            }

            if (c.Name.StartsWith("btn")) {
                c.BackColor = b1;
            }

            // These three buttons also get their flat-style border set to b2, the second
            // background color.
            if (c.Name.Equals("btnClearInputFiles") || c.Name.Equals("btnRemoveInputFile") || c.Name.Equals("btnConvert")) {
                c.BackColor = b1;
                ((Button) c).FlatAppearance.BorderColor = b2;
            }
        }
    }
}
