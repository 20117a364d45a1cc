/*
 * Clips the button to a rounded rectangle on each resize, with BorderCorner as the corner radius.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DataTransfer.myControl
{
    public class myButton : Button
    {
        /// <summary>
        /// Radius of the rounded corners, in pixels.
        /// </summary>
        public int BorderCorner { get; set; }

        /// <summary>
        /// Changing BorderCorner alone reshapes nothing; the region is rebuilt only here.
        /// </summary>
        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            if (BorderCorner <= 0) return;
            // Arcs take squares of twice the radius: radius 10 gives 20x20 corners.
            int d = BorderCorner * 2;
            GraphicsPath path = new GraphicsPath();
            path.AddArc(0, 0, d, d, 180, 90);
            path.AddArc(Width - d, 0, d, d, 270, 90);
            path.AddArc(Width - d, Height - d, d, d, 0, 90);
            path.AddArc(0, Height - d, d, d, 90, 90);
            path.CloseFigure();
            Region = new Region(path);
        }
    }
}
