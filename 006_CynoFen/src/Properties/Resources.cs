/*
 * Supplies the ribbon's images by name. Every property builds a fresh 32 by 32, fully transparent
 * bitmap through Blank, so each read returns a new object that the caller owns, and no image data
 * is stored or shared between reads.
 */
using System.Drawing;

namespace CynoFen.Properties
{
    /// <summary>
    /// The images the ribbon shows: placeholder images, each a blank (transparent) bitmap.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap Add
        {
            get { return Blank(32, 32); }
        }

        internal static Bitmap Book_Open
        {
            get { return Blank(32, 32); }
        }

        internal static Bitmap Data_Synchronize
        {
            get { return Blank(32, 32); }
        }

        internal static Bitmap Galtenia_S_logo
        {
            get { return Blank(32, 32); }
        }

        internal static Bitmap ID_Card
        {
            get { return Blank(32, 32); }
        }

        internal static Bitmap Link
        {
            get { return Blank(32, 32); }
        }

        internal static Bitmap Messages_Information
        {
            get { return Blank(32, 32); }
        }

        internal static Bitmap Save
        {
            get { return Blank(32, 32); }
        }

        internal static Bitmap Search
        {
            get { return Blank(32, 32); }
        }

        internal static Bitmap Table_of_Contents
        {
            get { return Blank(32, 32); }
        }

        internal static Bitmap User_Login
        {
            get { return Blank(32, 32); }
        }

        /// <summary>
        /// Draws a new bitmap of the given size and clears every pixel to transparent. The Graphics
        /// object is disposed at once, while the bitmap itself is returned undisposed to the
        /// caller.
        /// </summary>
        private static Bitmap Blank(int width, int height)
        {
            // new Bitmap(width, height) uses the 32-bit ARGB pixel format, which is what lets the
            // Clear below give transparency rather than black.
            Bitmap image = new Bitmap(width, height);
            using (Graphics gfx = Graphics.FromImage(image))
            {
                gfx.Clear(Color.Transparent);
            }
            return image;
        }
    }
}
