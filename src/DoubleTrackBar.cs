/*
 * Draws a horizontal track with two draggable thumbs and keeps two integers ordered as 0 ≤
 * ValueLeft ≤ ValueRight ≤ Maximum. Every property setter and every mouse drag goes through
 * SetValues, which clamps the values, repaints, and raises ValueChanged only when a value actually
 * moves. Painting and hit-testing share PositionOf, so each thumb is drawn exactly where a click
 * on it lands.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TimeTradingChecker
{
    // A track bar with two thumbs that mark a part (ValueLeft..ValueRight) of 0..Maximum.
    public class DoubleTrackBar : Control
    {
        private const int TrackInset = 6;

        private int _Maximum = 10;

        private int _ValueLeft;

        private int _ValueRight;

        private bool draggingLeft;

        public event EventHandler ValueChanged;

        public DoubleTrackBar()
        {
            DoubleBuffered = true;
        }

        public int Maximum
        {
            get { return _Maximum; }
            set
            {
                _Maximum = Math.Max(0, value);
                SetValues(_ValueLeft, _ValueRight);
            }
        }

        public int ValueLeft
        {
            get { return _ValueLeft; }
            set { SetValues(value, _ValueRight); }
        }

        public int ValueRight
        {
            get { return _ValueRight; }
            set { SetValues(_ValueLeft, value); }
        }

        /// <summary>
        /// Right is clamped first and left is then clamped against it. With Maximum 10 and right at
        /// 5, setting left to 7 gives left 5.
        /// </summary>
        private void SetValues(int left, int right)
        {
            right = Math.Max(0, Math.Min(right, _Maximum));
            left = Math.Max(0, Math.Min(left, right));
            if (left == _ValueLeft && right == _ValueRight)
                return;
            _ValueLeft = left;
            _ValueRight = right;
            Invalidate();
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        private float PositionOf(int value)
        {
            // Maps a value to a pixel inside the inset track. With Width 112 the span is 100, so
            // value 3 of Maximum 10 sits at 6 + 30 = 36. When Maximum is 0, every value sits at
            // the left inset.
            return TrackInset + (Width - 2 * TrackInset) * (_Maximum == 0 ? 0f : (float)value / _Maximum);
        }

        private int ValueAt(int x)
        {
            // Inverse of PositionOf, rounded to the nearest value. A click outside the track gives
            // an out-of-range value, which SetValues clamps. Math.Max keeps a very narrow control
            // from dividing by zero.
            return (int)Math.Round((double)(x - TrackInset) / Math.Max(1, Width - 2 * TrackInset) * _Maximum);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Picks the thumb nearer the click, and a tie goes to the right thumb. The move
            // handler then jumps that thumb straight to the click.
            draggingLeft = Math.Abs(e.X - PositionOf(_ValueLeft)) < Math.Abs(e.X - PositionOf(_ValueRight));
            OnMouseMove(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button != MouseButtons.Left)
                return;
            if (draggingLeft)
                ValueLeft = ValueAt(e.X);
            else
                ValueRight = Math.Max(ValueAt(e.X), _ValueLeft);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Color color = Enabled ? SystemColors.Highlight : SystemColors.GrayText;
            int middle = Height / 2;
            e.Graphics.DrawLine(SystemPens.ControlDark, TrackInset, middle, Width - TrackInset, middle);
            using (var pen = new Pen(color, 3))
            using (var brush = new SolidBrush(color))
            {
                e.Graphics.DrawLine(pen, PositionOf(_ValueLeft), middle, PositionOf(_ValueRight), middle);
                foreach (int value in new[] { _ValueLeft, _ValueRight })
                    e.Graphics.FillRectangle(brush, PositionOf(value) - 4, middle - 8, 8, 16);
            }
        }
    }
}
