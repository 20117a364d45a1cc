/*
 * Shared static colours; the opaque ones take a packed RGB integer, whose alpha byte is zero, and
 * force alpha to 255 with FromArgb(255, colour).
 */
using System.Drawing;

namespace DataTransfer
{
    public class Constant
    {
        public static Color Blue = Color.FromArgb(255, Color.FromArgb(0x172A88));
        public static Color DarkBlue = Color.FromArgb(255, Color.FromArgb(0x111E5E));
        public static Color White = Color.FromArgb(255, Color.FromArgb(0xFFFFFF));
        public static Color MouseEnterColor = Color.FromArgb(0x660000FF);
        public static Color MouseLeaveColor = Color.Transparent;
    }
}
