/*
 * Serves the ribbon's images as static properties. Every property getter calls Blank, so each read
 * builds a new Bitmap instead of returning a cached one. Two reads of the same property give two
 * distinct objects, and no image is shared between properties. There is no static state, so no
 * order of calls matters.
 */
namespace TorteDex.Properties
{
    using System.Drawing;

    // The project's resources: the ribbon's images, blank placeholders of 32x32 pixels made in code.
    internal class Resources
    {
        /// <summary>
        /// Makes a new 32 by 32 Bitmap on every call. A Bitmap made this way is 32bpp ARGB with all
        /// pixels zero, which is fully transparent, so it draws nothing on the ribbon.
        /// </summary>
        private static Bitmap Blank()
        {
            return new Bitmap(32, 32);
        }

        /// <summary>
        /// Each read hands back a new Bitmap that the caller owns and may dispose. Code that needs
        /// the image more than once can keep the first result rather than reading the property
        /// again.
        /// </summary>
        internal static Bitmap Add { get { return Blank(); } }
        internal static Bitmap AutomatedDoc { get { return Blank(); } }
        internal static Bitmap Book_Open2 { get { return Blank(); } }
        internal static Bitmap Box_Add { get { return Blank(); } }
        internal static Bitmap Data_Settings { get { return Blank(); } }
        internal static Bitmap Data_Settings2 { get { return Blank(); } }
        internal static Bitmap DocumentPair { get { return Blank(); } }
        internal static Bitmap Document_Settings { get { return Blank(); } }
        internal static Bitmap Document_Zoom_In_01 { get { return Blank(); } }
        internal static Bitmap Form { get { return Blank(); } }
        internal static Bitmap Galtenia_S_logo { get { return Blank(); } }
        internal static Bitmap ID_Card { get { return Blank(); } }
        internal static Bitmap Language { get { return Blank(); } }
        internal static Bitmap Link { get { return Blank(); } }
        internal static Bitmap Messages_Information { get { return Blank(); } }
        internal static Bitmap Refresh { get { return Blank(); } }
        internal static Bitmap Reload { get { return Blank(); } }
        internal static Bitmap Save { get { return Blank(); } }
        internal static Bitmap Search { get { return Blank(); } }
        internal static Bitmap Search1 { get { return Blank(); } }
        internal static Bitmap Settings { get { return Blank(); } }
        internal static Bitmap Signature { get { return Blank(); } }
        internal static Bitmap Table_of_Contents { get { return Blank(); } }
        internal static Bitmap TextIcon { get { return Blank(); } }
        internal static Bitmap Text_Editor { get { return Blank(); } }
        internal static Bitmap Tree { get { return Blank(); } }
        internal static Bitmap User_Group { get { return Blank(); } }
        internal static Bitmap Validate { get { return Blank(); } }
        internal static Bitmap brackets { get { return Blank(); } }
        internal static Bitmap mail { get { return Blank(); } }
        internal static Bitmap mail1 { get { return Blank(); } }
    }
}
