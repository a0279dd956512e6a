using System;
using MIROZO.OpenNURBS;
using System.Runtime.InteropServices;

namespace MIROZO.Rhino
{
   	/// <summary>
   	/// Legacy bitmap table. Indexes run from 0 to BitmapCount() - 1.
   	/// </summary>
   	[Obsolete("See Rhino.DocObjects.Tables.BitmapTable for equivalent functionality")]
	public interface IRhinoBitmapTable
	{
		/// <summary>
		/// Access the bitmap at a specified index.

		/// </summary>
		/// <param name="index">(>) Index in up to BitmapCount() - 1.</param>
		/// <seealso cref="Rhino.IRhinoBitmapTable.BitmapCount"/>
		IRhinoBitmap this[int index]
		{
			// An index outside 0 to BitmapCount() - 1 is not a valid entry.
			get;
		}
		
		/// <summary>
		/// Returns the number of bitmaps in the table.

		/// </summary>
		/// <returns>The number of bitmaps in the table</returns>
		/// <seealso cref="Rhino.IRhinoBitmapTable.this[int]"/>
		int BitmapCount();
		/// <summary>
		/// Finds the bitmap that owns the background bitmap material.

		/// </summary>
		/// <param name="bitmap_id">

		/// (>) The ID of the background bitmap in the material.q
		///
		///
		/// </param>
		/// <returns>

		/// The bitmap might be null if the master_id is nil or
		///             if a bad id was specified.
		///
		///
		/// </returns>
		IRhinoBitmap FindBitmap(System.Guid bitmap_id);
		/// <summary>
		/// Finds the bitmap that owns the background bitmap material.

		/// </summary>
		/// <param name="bitmap_id">

		/// (>) The ID of the background bitmap in the material.q
		///
		///
		/// </param>
		/// <param name="bIgnoreDeleted">

		/// (>) If bIgnoreDeleted is false and the background bitmap associated
		///                 with the material has been deleted, the associated deleted
		///                 bitmap is returned. If true, then null is returned.
		///
		///
		/// </param>
		/// <returns>

		/// The bitmap might be null if the master_id is nil or
		///             if a bad id was specified.
		///
		///
		/// </returns>
		IRhinoBitmap FindBitmap(
				System.Guid bitmap_id, 
				[MarshalAs(UnmanagedType.U1)] bool bIgnoreDeleted
				);
		/// <summary>
		/// Finds a (non-deleted) bitmap with a specified name.

		/// </summary>
		/// <param name="bitmap_filename">

		/// (>) The name of the bitmap file to be matched. The matching is case
		///                 insensitive.
		///
		///
		/// </param>
		/// <returns>

		/// The bitmap might be null if the specified bitmap does not exist
		///             or if bitmap has been deleted.
		///
		///
		/// </returns>
		IRhinoBitmap Bitmap(string bitmap_filename);

		/// <summary>
		/// Finds a (non-deleted) bitmap with a specified name.

		/// </summary>
		/// <param name="bitmap_filename">

		/// (>) The name of the bitmap file to be matched. The matching
		///                 is case insensitive.
		///
		///
		/// </param>
		/// <param name="bLoadFromFile">

		/// (>) If there is no bitmap currently assigned to the material
		///                 with this path in Rhino memory, and the file does exist it
		///                 will be loaded from the disk.
		///
		///
		/// </param>
		/// <returns>

		/// The bitmap might be null if the specified bitmap does not exist
		///             or if bitmap has been deleted.
		///
		///
		/// </returns>
		IRhinoBitmap Bitmap(
				string bitmap_filename, 
				[MarshalAs(UnmanagedType.U1)] bool bLoadFromFile
				);
		/// <summary>
		/// Get bitmap objects sorted by their bitmap index.

		/// </summary>
		/// <param name="sorted_list">

		/// (<) Bitmaps are stored in this list where the first element is the
		///                     smallest (or null) and the last one is the largest (or null).
		///
		///
		/// </param>
		void GetSortedList(out IRhinoBitmap[] sorted_list);
		/// <summary>
		/// Writes all bitmaps in the bitmap table to individual image files.
		///
		///
		/// </summary>
		/// <param name="dirpath">

		/// (>) A valid directory path.
		///
		///
		/// </param>
		/// <returns>
		///
		/// Number of files written.
		///
		///
		/// </returns>
		int ExportToFiles(string dirpath);
		/// <summary>
		/// Writes all bitmaps in the bitmap table to individual image files.
		///
		///
		/// </summary>
		/// <param name="dirpath">

		/// (>) A valid directory path.
		///
		///
		/// </param>
		/// <param name="overwrite">

		/// (>) If bOverwrite is true the file will be overwritten. If false,
		///                 the content will be appended
		///
		///
		/// </param>
		/// <returns>
		///
		/// Number of files written.
		///
		///
		/// </returns>
		int ExportToFiles(string dirpath, int overwrite);
	}
}
