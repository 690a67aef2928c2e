using System.Drawing;
using System.Runtime.InteropServices;

namespace Etier.IconHelper
{
	public class IconReader
	{

        public enum FolderType
        {
            Open = 0,
            Closed = 1
        }

        public enum IconSize
        {
            Large = 0, 
            Small = 1
        }


		/// <summary>
		/// With SHGFI_USEFILEATTRIBUTES the icon is looked up by name and the normal file
		/// attribute, so the file need not exist.
		/// </summary>
		public static Icon GetFileIcon( string name, IconSize size, bool linkOverlay) 
		{
			Shell32.SHFILEINFO shfi = new Shell32.SHFILEINFO() ;
			uint flags = Shell32.SHGFI_ICON | Shell32.SHGFI_USEFILEATTRIBUTES ;
			// Flags are added, not ORed, so each flag must be added at most once.
			if( true == linkOverlay ) flags += Shell32.SHGFI_LINKOVERLAY ;

			/// Check the size specified for return.
			if( IconReader.IconSize.Small == size ) 
				flags += Shell32.SHGFI_SMALLICON ;
			else
				flags += Shell32.SHGFI_LARGEICON ;

            Shell32.SHGetFileInfo(name,
                Shell32.FILE_ATTRIBUTE_NORMAL,
                ref shfi,
                (uint)Marshal.SizeOf(shfi),
                flags);

			// Copy (clone) the returned icon to a new object, thus allowing us to clean-up properly
			Icon icon = (Icon)Icon.FromHandle( shfi.hIcon ).Clone() ;
			User32.DestroyIcon( shfi.hIcon ) ;	// Cleanup
			return icon;
		}


		/// <summary>
		/// Passes a null path with the directory attribute, giving the generic folder icon rather
		/// than that of a real folder.
		/// </summary>
		public static Icon GetFolderIcon( IconSize size, FolderType folderType) 
		{
			uint flags = Shell32.SHGFI_ICON | Shell32.SHGFI_USEFILEATTRIBUTES ;

			if( FolderType.Open == folderType ) 
			{
				flags += Shell32.SHGFI_OPENICON ;
			}

			if( IconReader.IconSize.Small == size ) 
				flags += Shell32.SHGFI_SMALLICON ;
			else
				flags += Shell32.SHGFI_LARGEICON ;
 
			// Get the folder icon
			Shell32.SHFILEINFO shfi = new Shell32.SHFILEINFO();
            Shell32.SHGetFileInfo(null,
                Shell32.FILE_ATTRIBUTE_DIRECTORY,
                ref shfi,
                (uint)Marshal.SizeOf(shfi),
                flags);

			// This Icon object is discarded; only the clone below is returned.
			Icon.FromHandle(shfi.hIcon);				// Load the icon from an HICON handle

			// Now clone the icon, so that it can be successfully stored in an ImageList
			Icon icon = (Icon)Icon.FromHandle(shfi.hIcon).Clone() ;

			User32.DestroyIcon( shfi.hIcon ) ;		// Cleanup
			return icon;
		}
	}
}
