using System;
using System.Runtime.InteropServices;
using MIROZO.OpenNURBS;

namespace MIROZO.Rhino
{
  	/// <summary>
  	/// Legacy view of one entry in a document's bitmap table.
  	/// </summary>
  	[Obsolete("See Rhino.DocObjects.BitmapEntry for equivalent functionality")]
	public interface IRhinoBitmap
	{
		/// <summary>
		/// m_sort_index and m_remap_index are plain read-only ints here; no relation to
		/// BitmapTableIndex is shown.
		/// </summary>
		int m_sort_index { get; }
		
		int m_remap_index { get; }
		
		/// <summary>
		/// Returns the name of the file associated with the bitmap.
		///
		/// Returns:
		///   The name of the file associated with the bitmap.
		/// </summary>
		string BitmapName();
		/// <summary>
		/// Returns the bitmap image as a Dib.

		/// </summary>
		MRhinoDib Dib();
		/// <summary>
		/// Returns the bitmap image as a Dib.

		/// </summary>
		MRhinoDib Dib(MRhinoDib dib);
		/// <summary>
		/// Returns the index of the bitmap in the table of bitmaps that own this
		/// bitmap.
		///
		/// Returns:
		///   Index of this bitmap.
		/// </summary>
		int BitmapTableIndex();
		/// <summary>
		/// Gets an OpenNURBS bitmap that represents the bitmap.

		/// </summary>
		MIROZO.OpenNURBS.IOnBitmap Bitmap();

		/// <summary>
		/// Exports this bitmap to a file.

		/// </summary>
		/// <param name="fullpath">(>) Full path to where you want the file to be saved.</param>
		/// <returns>true if successful.</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		bool ExportToFile(string fullpath);
	}
}
