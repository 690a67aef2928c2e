/*
 * Supplies the bitmaps the forms and ribbon helpers show. Every read of a property builds a fresh
 * 16×16 bitmap through Blank, so each caller owns and may dispose its copy.
 */
using System.Drawing;

namespace SydeNia.Properties
{
    /// <summary>
    /// The images the forms and the ribbon helpers show: placeholder images, each a blank (transparent) bitmap.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap Adobe_Acrobat
        {
            get { return Blank(16, 16); }
        }

        internal static Bitmap ajax_loader
        {
            get { return Blank(16, 16); }
        }

        internal static Bitmap AutomatedDoc
        {
            get { return Blank(16, 16); }
        }

        internal static Bitmap folder
        {
            get { return Blank(16, 16); }
        }

        internal static Bitmap taskprog
        {
            get { return Blank(16, 16); }
        }

        /// <summary>
        /// Clearing to Color.Transparent on a new 32bpp ARGB bitmap gives a fully transparent image
        /// of the requested size.
        /// </summary>
        private static Bitmap Blank(int width, int height)
        {
            Bitmap image = new Bitmap(width, height);
            using (Graphics gfx = Graphics.FromImage(image))
            {
                gfx.Clear(Color.Transparent);
            }
            return image;
        }
    }
}
