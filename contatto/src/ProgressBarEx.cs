/*
 * Paints the progress bar itself rather than leaving it to the system. It draws the themed empty
 * track where visual styles are supported, then fills the Value/Maximum share in the fore colour,
 * inset two pixels.
 */
using System.Drawing;
using System.Windows.Forms;

namespace contatto
{
    class ProgressBarEx : ProgressBar
    {
        private SolidBrush brush;

        public ProgressBarEx()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {

            if (brush == null || brush.Color != this.ForeColor)
                brush = new SolidBrush(this.ForeColor);

            Rectangle rec = new Rectangle(0, 0, Width, Height);
            if (ProgressBarRenderer.IsSupported)
                ProgressBarRenderer.DrawHorizontalBar(e.Graphics, rec);
            // Example: Width 104, Value 50, Maximum 100 gives 52 minus 4, so 48 pixels drawn from
            // x=2.
            rec.Width = (int)((rec.Width * ((double)Value / Maximum))) - 4;
            rec.Height = rec.Height - 4;
            e.Graphics.FillRectangle(brush, 2, 2, rec.Width, rec.Height);//draw styled progress bar

        }
    }
}
