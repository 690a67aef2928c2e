using System;
using System.Runtime.InteropServices;

namespace Etier.IconHelper
{
	/// <summary>
	/// Native user32 calls used to release icon handles that the shell returns.
	/// </summary>
	public class User32
	{
		/// <summary>
		/// The DestroyIcon function destroys an icon and frees any memory the icon occupied.
		/// Returns zero on failure, non-zero in success
		/// </summary>
		[DllImport("User32.dll")]
		public static extern int DestroyIcon( IntPtr hIcon ) ;

	}
}
