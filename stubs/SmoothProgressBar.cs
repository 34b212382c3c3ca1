// Stand-in for the SmoothProgressBar control library (no registry here serves it): the members
// that src/ProcessingWindow.cs sets, painting the filled share of the bar.
using System.Drawing;
using System.Windows.Forms;

namespace SmoothProgressBar
{
    /// <summary>
    /// Paints a bordered bar filled in ProgressBarColor across the share of its width that Value
    /// covers between Minimum and Maximum, repainting whenever a property changes.
    /// </summary>
    public class SmoothProgressBar : Control
    {
        private int _minimum;
        private int _maximum = 100;
        private int _value;
        private Color _progressBarColor = Color.Blue;

        public SmoothProgressBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public int Minimum
        {
            get => _minimum;
            set { _minimum = value; Invalidate(); }
        }

        public int Maximum
        {
            get => _maximum;
            set { _maximum = value; Invalidate(); }
        }

        /// <summary>
        /// Kept between Minimum and Maximum.
        /// </summary>
        public int Value
        {
            get => _value;
            set
            {
                _value = value < _minimum ? _minimum : value > _maximum ? _maximum : value;
                Invalidate();
            }
        }

        public Color ProgressBarColor
        {
            get => _progressBarColor;
            set { _progressBarColor = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var range = _maximum - _minimum;
            var filled = range <= 0 ? 0 : (int) ((long) ClientSize.Width * (_value - _minimum) / range);
            using (var brush = new SolidBrush(_progressBarColor))
            {
                e.Graphics.FillRectangle(brush, 0, 0, filled, ClientSize.Height);
            }
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
        }
    }
}
