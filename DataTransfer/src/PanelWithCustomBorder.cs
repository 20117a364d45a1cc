/*
 * Draws a border of one color, width and line style on all four edges of the client area, after
 * the normal panel painting.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DataTransfer
{
    public class PanelWithCustomBorder : Panel
    {
        public Color BorderColor { get; set; } = Color.Black;
        public ButtonBorderStyle BorderLineStyle { get; set; } = ButtonBorderStyle.None;
        public int BorderWidth { get; set; } = 1;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // With BorderLineStyle left at None, no border shows whatever the color or width.
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle,
                BorderColor, BorderWidth, BorderLineStyle, BorderColor, BorderWidth, BorderLineStyle,
                BorderColor, BorderWidth, BorderLineStyle, BorderColor, BorderWidth, BorderLineStyle);
        }
    }
}
