/*
 * Supplies the menu and toolbar images as properties. Each getter builds a new 16 by 16 bitmap on
 * every read, so two reads of one property give two separate objects.
 */
using System.Drawing;

namespace CalmeNix
{
    /// <summary>
    /// Placeholder art: the menu and toolbar images are missing, so each is a blank image.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Nothing here keeps a reference to the returned Bitmap, so the caller owns it. A caller
        /// that reads the property again, instead of storing the result, allocates another image
        /// each time.
        /// </summary>
        internal static Bitmap New1 { get { return new Bitmap(16, 16); } }
        internal static Bitmap Open1 { get { return new Bitmap(16, 16); } }
        internal static Bitmap Save1 { get { return new Bitmap(16, 16); } }
        internal static Bitmap SaveAs1 { get { return new Bitmap(16, 16); } }
        internal static Bitmap Close1 { get { return new Bitmap(16, 16); } }
        internal static Bitmap Undo1 { get { return new Bitmap(16, 16); } }
        internal static Bitmap Redo1 { get { return new Bitmap(16, 16); } }
        internal static Bitmap Cut1 { get { return new Bitmap(16, 16); } }
        internal static Bitmap Copy1 { get { return new Bitmap(16, 16); } }
        internal static Bitmap Paste1 { get { return new Bitmap(16, 16); } }
        internal static Bitmap SelectAll1 { get { return new Bitmap(16, 16); } }
        internal static Bitmap Font1 { get { return new Bitmap(16, 16); } }
        internal static Bitmap ForeColor1 { get { return new Bitmap(16, 16); } }
        internal static Bitmap Bold1 { get { return new Bitmap(16, 16); } }
        internal static Bitmap Italic1 { get { return new Bitmap(16, 16); } }
        internal static Bitmap Underline1 { get { return new Bitmap(16, 16); } }
    }
}
