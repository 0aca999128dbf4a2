/*
 * Every image property reads through Blank, so each read returns a new 16x16 bitmap and no two
 * reads share one instance. Nothing here caches or disposes these bitmaps, so each one belongs to
 * whoever read it.
 */
using System.Drawing;

namespace POS.Properties
{
    /// <summary>
    /// The program's images. The artwork is not in this source, so each one is a blank placeholder
    /// of the usual button-image size.
    /// </summary>
    internal static class Resources
    {
        static Bitmap Blank()
        {
            // The Bitmap(int, int) constructor uses a 32-bit ARGB format, so the image starts
            // fully transparent.
            return new Bitmap(16, 16);
        }

        /// <summary>
        /// All eighteen properties delegate to Blank, so a change to its size or content reaches
        /// each of them at once.
        /// </summary>
        internal static Bitmap _new { get { return Blank(); } }
        internal static Bitmap add { get { return Blank(); } }
        internal static Bitmap alert { get { return Blank(); } }
        internal static Bitmap close { get { return Blank(); } }
        internal static Bitmap close_icon { get { return Blank(); } }
        internal static Bitmap delete { get { return Blank(); } }
        internal static Bitmap delete_dgv_icon { get { return Blank(); } }
        internal static Bitmap edit { get { return Blank(); } }
        internal static Bitmap help { get { return Blank(); } }
        internal static Bitmap images__31_111 { get { return Blank(); } }
        internal static Bitmap images__35_ { get { return Blank(); } }
        internal static Bitmap images__36_ { get { return Blank(); } }
        internal static Bitmap ok { get { return Blank(); } }
        internal static Bitmap print { get { return Blank(); } }
        internal static Bitmap refresh { get { return Blank(); } }
        internal static Bitmap reset { get { return Blank(); } }
        internal static Bitmap save1 { get { return Blank(); } }
        internal static Bitmap ToolTipHelpIcon_Blue { get { return Blank(); } }
    }
}
