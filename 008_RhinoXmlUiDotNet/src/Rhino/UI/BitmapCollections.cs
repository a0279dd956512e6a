/*
 * Keeps three bitmap collections (small, normal and large), each built for its own fixed bitmap
 * size, and presents them as one store in which a Guid names the same image at every size. The add
 * methods first append a blank slot to a collection. One collection then creates the Guid, and the
 * others store their bitmaps under that same Guid. Draw, extract, export and set calls go through
 * GetBitmapCollection to the collection for one size. The three collections are read from and
 * written to XML as small_bitmap, normal_bitmap and large_bitmap elements. MakeBackup,
 * RestoreBackup and DeleteBackup take a snapshot of all three collections and roll back to it.
 */
using System;
using System.Drawing;
using Rhino.UI.Controls;
using System.Xml;

namespace Rhino.UI
{
  internal sealed class BitmapCollections : IDisposable
  {
    /// <summary>
    /// The numeric values 0, 1 and 2 are the ones CollectionIdFromInt accepts, and the ones the
    /// RuiSettings values are cast to in the draw methods.
    /// </summary>
    internal enum BitmapCollectionID
    {
      Small  = 0,   // tool bar small bitmap
      Normal = 1,   // tool bar normal bitmap
      Large  = 2,   // large bitmap
    };
    private BitmapCollection m_SmallCollection;
    private BitmapCollection m_NormalCollection;
    private BitmapCollection m_LargeCollection;
    /// <summary>
    /// The three backup fields hold clones made by MakeBackup. They keep them until RestoreBackup
    /// swaps them in or DeleteBackup disposes of them, and they stay null the rest of the time.
    /// </summary>
    private BitmapCollection m_BackupSmallCollection;
    private BitmapCollection m_BackupNormalCollection;
    private BitmapCollection m_BackupLargeCollection;

    /// <summary>
    /// All three collections share the same RuiFile and differ only in the bitmap size they are
    /// given.
    /// </summary>
    public BitmapCollections(RuiFile file)
    {
      m_SmallCollection = new BitmapCollection(file, BitmapCollection.SmallBitmapSize);
      m_NormalCollection = new BitmapCollection(file, BitmapCollection.NormalBitmapSize);
      m_LargeCollection = new BitmapCollection(file, BitmapCollection.LargeBitmapSize);
    }

    /// <summary>
    /// Add a new bitmap item to the collection.
    /// The bitmap will be resized if necessary.
    /// </summary>
    /// <param name="bmpSmall">
    /// Bitmap for the small collection
    /// </param>
    /// <param name="bmpNormal">
    /// Bitmap for the normal collection
    /// </param>
    /// <param name="bmpLarge">
    /// Bitmap for the large collection
    /// </param>
    /// <returns>
    /// If AddItem succeeds, the return value is a non-empty Guid identifier.
    /// </returns>
    public Guid AddItem(Bitmap bmpSmall, Bitmap bmpNormal, Bitmap bmpLarge)
    {
      if( null==bmpSmall )
        throw new ArgumentNullException("bmpSmall");
      if( null==bmpNormal )
        throw new ArgumentNullException("bmpNormal");
      if( null==bmpLarge )
        throw new ArgumentNullException("bmpLarge");

      // The || evaluation stops at the first collection whose append fails, so the collections
      // after it are not appended to.
      if( !m_SmallCollection.InternalAppendBlankItems(1) ||
        !m_NormalCollection.InternalAppendBlankItems(1) ||
        !m_LargeCollection.InternalAppendBlankItems(1) )
        return Guid.Empty;

      // The normal collection creates the Guid, and the small and large collections then record
      // their bitmaps under that same Guid so all three sizes stay linked.
      Guid guid = m_NormalCollection.AddItem(bmpNormal);
      if( Guid.Empty != guid )
      {
        m_SmallCollection.InternalAddItem(guid, bmpSmall);
        m_LargeCollection.InternalAddItem(guid, bmpLarge);
      }
      return guid;
    }

    /// <summary>
    /// Add a bitmap item only to the collections for which a bitmap
    /// is supplied.
    /// The bitmaps will be resized if necessary.
    /// </summary>
    /// <param name="bmpSmall">
    /// Optional bitmap for the small collection.
    /// </param>
    /// <param name="bmpNormal">
    /// Optional bitmap for the normal collection.
    /// </param>
    /// <param name="bmpLarge">
    /// Optional bitmap for the large collection.
    /// </param>
    /// <returns></returns>
    public Guid AddItemEx(Bitmap bmpSmall, Bitmap bmpNormal, Bitmap bmpLarge)
    {
      if (bmpSmall == null && bmpNormal == null && bmpLarge == null)
        throw new ArgumentNullException("bmpSmall", "You must specify at least one bitmap to add");
      // The Guid comes from the first supplied bitmap whose collection accepted a blank slot,
      // checked in the order small, normal, large. Later bitmaps are stored under that Guid. If
      // every append fails, the result is Guid.Empty.
      Guid guid = Guid.Empty;
      if (null != bmpSmall)
      {
        if (m_SmallCollection.InternalAppendBlankItems(1))
          guid = m_SmallCollection.AddItem(bmpSmall);
      }
      if (null != bmpNormal)
      {
        if (m_NormalCollection.InternalAppendBlankItems(1))
        {
          if (guid == Guid.Empty)
            guid = m_NormalCollection.AddItem(bmpNormal);
          else
            m_NormalCollection.InternalAddItem(guid, bmpNormal);
        }
      }
      if (null != bmpLarge)
      {
        if (m_LargeCollection.InternalAppendBlankItems(1))
        {
          if (guid == Guid.Empty)
            guid = m_LargeCollection.AddItem(bmpLarge);
          else
            m_LargeCollection.InternalAddItem(guid, bmpLarge);
        }
      }
      return guid;
    }

    public Guid AddItem(Bitmap bitmap)
    {
      if (bitmap == null)
        throw new ArgumentNullException("bitmap");

      if (!m_SmallCollection.InternalAppendBlankItems(1) ||
        !m_NormalCollection.InternalAppendBlankItems(1) ||
        !m_LargeCollection.InternalAppendBlankItems(1))
        return Guid.Empty;

      // The same single bitmap is handed to all three collections under the Guid created by the
      // normal collection.
      Guid guid = m_NormalCollection.AddItem(bitmap);
      if (Guid.Empty != guid)
      {
        m_SmallCollection.InternalAddItem(guid, bitmap);
        m_LargeCollection.InternalAddItem(guid, bitmap);
      }

      return guid;
    }

    public Guid AddItemEx(Bitmap bitmap)
    {
      if (bitmap == null)
        throw new ArgumentNullException("bitmap");

      // Each comparison is positive when the bitmap is larger than that collection's size, zero
      // when it matches and negative when it is smaller, measured by width plus height.
      int icompareSmall = CompareBitmapSize(bitmap, BitmapCollectionID.Small);
      int icompareNormal = CompareBitmapSize(bitmap, BitmapCollectionID.Normal);
      int icompareLarge = CompareBitmapSize(bitmap, BitmapCollectionID.Large);

      BitmapCollection bitmapCollection;
      // A match on width plus height wins first, checked small, normal, large. Otherwise the
      // largest collection the bitmap exceeds is chosen. A bitmap smaller than all three goes to
      // the tool bar collection from RuiSettings. Because only the sum is compared, a 10 by 30
      // bitmap matches a 20 by 20 size.
      if (icompareSmall == 0)
        bitmapCollection = GetBitmapCollection(BitmapCollectionID.Small);
      else if (icompareNormal == 0)
        bitmapCollection = GetBitmapCollection(BitmapCollectionID.Normal);
      else if (icompareLarge == 0)
        bitmapCollection = GetBitmapCollection(BitmapCollectionID.Large);
      else if (icompareLarge > 0)
        bitmapCollection = GetBitmapCollection(BitmapCollectionID.Large);
      else if (icompareNormal > 0)
        bitmapCollection = GetBitmapCollection(BitmapCollectionID.Normal);
      else if (icompareSmall > 0)
        bitmapCollection = GetBitmapCollection(BitmapCollectionID.Small);
      else
        bitmapCollection = GetBitmapCollection(RuiSettings.ToolBarBitmap);

      // A null collection or a failed append gives Guid.Empty, and no item is added.
      if (bitmapCollection == null || !bitmapCollection.InternalAppendBlankItems(1))
        return Guid.Empty;

      return bitmapCollection.AddItem(bitmap);
    }

    /// <summary>
    /// For example, a 20 by 20 bitmap against a 16 by 16 size gives 40 minus 32, which is 8, so the
    /// bitmap is larger.
    /// </summary>
    private int CompareBitmapSize(Bitmap bitmap, BitmapCollectionID collectionId)
    {
      Size collectionSize = BitmapSize(collectionId);
      return bitmap.Width + bitmap.Height - (collectionSize.Width + collectionSize.Height);
    }

    /// <summary>
    /// Add a new empty (blank) item to the collection.
    /// </summary>
    /// <returns>
    /// If AddBlankItem succeeds, the return value is a non-empty Guid identifier.
    /// </returns>
    public Guid AddBlankItem()
    {
      Guid guid = Guid.Empty;
      // The && evaluation stops at the first collection whose append fails, and in that case no
      // Guid is registered.
      if (m_SmallCollection.InternalAppendBlankItems(1) && 
          m_NormalCollection.InternalAppendBlankItems(1) && 
          m_LargeCollection.InternalAppendBlankItems(1))
      {
        guid = Guid.NewGuid();
        if (guid != Guid.Empty)
        {
          // Each entry gets the collection's entry count taken before the Add. The first blank
          // item therefore gets 0, the next gets 1, and so on.
          m_SmallCollection.m_IDList.Add(guid, new BitmapItem(m_SmallCollection.m_IDList.Count));
          m_NormalCollection.m_IDList.Add(guid, new BitmapItem(m_NormalCollection.m_IDList.Count));
          m_LargeCollection.m_IDList.Add(guid, new BitmapItem(m_LargeCollection.m_IDList.Count));
        }
      }
      return guid;
    }

    public bool DrawItem(BitmapCollectionID bmp, Graphics g, Point ptDestination, Guid guid)
    {
      return GetBitmapCollection(bmp).DrawItem(g, ptDestination, guid);
    }
    /// <summary>
    /// The tool bar and tab variants pick the collection from the size stored in RuiSettings, cast
    /// to BitmapCollectionID.
    /// </summary>
    public bool DrawToolBarItem(Graphics g, Point ptDestination, Guid guid)
    {
      return GetBitmapCollection((BitmapCollectionID)RuiSettings.ToolBarBitmap).DrawItem(g, ptDestination, guid);
    }
    public bool DrawTabItem(Graphics g, Point ptDestination, Guid guid)
    {
      return GetBitmapCollection((BitmapCollectionID)RuiSettings.TabBitmap).DrawItem(g, ptDestination, guid);
    }
    public bool DrawItem(BitmapCollectionID bmp, Graphics g, Rectangle rDestination, Guid guid)
    {
      return GetBitmapCollection(bmp).DrawItem(g, rDestination, guid);
    }
    public bool DrawToolBarItem(Graphics g, Rectangle rDestination, Guid guid)
    {
      return GetBitmapCollection((BitmapCollectionID)RuiSettings.ToolBarBitmap).DrawItem(g, rDestination, guid);
    }
    public bool DrawTabItem(Graphics g, Rectangle rDestination, Guid guid)
    {
      return GetBitmapCollection((BitmapCollectionID)RuiSettings.TabBitmap).DrawItem(g, rDestination, guid);
    }

    /// <summary>
    /// Size of a bitmap in a collection.
    /// </summary>
    /// <param name="bitmap">
    /// Bitmap type
    /// </param>
    /// <returns></returns>
    public static Size BitmapSize(BitmapCollectionID bitmap)
    {
      // Any value other than Large or Small falls through to the normal size.
      if (BitmapCollectionID.Large == bitmap)
        return BitmapCollection.LargeBitmapSize;
      return (BitmapCollectionID.Small == bitmap) ? BitmapCollection.SmallBitmapSize : BitmapCollection.NormalBitmapSize;
    }
    
    /// <summary>
    /// Convert an integer into a BitmapCollectionID.
    /// </summary>
    /// <param name="i">
    /// integer value being converted
    /// </param>
    /// <returns></returns>
    public static BitmapCollectionID CollectionIdFromInt(int i)
    {
      // Only 0 and 2 are mapped explicitly. Any other integer, such as -1 or 7, becomes Normal.
      if (0 == i)
        return BitmapCollectionID.Small;
      if (2 == i)
        return BitmapCollectionID.Large;
      return BitmapCollectionID.Normal;
    }

    /// <summary>
    /// Determine the BitmapCollectionID of a bitmap size.
    /// </summary>
    /// <param name="size">
    /// Bitmap size being converted.
    /// </param>
    /// <returns></returns>
    public static BitmapCollectionID CollectionIDFromSize(Size size)
    {
      // The size must equal a collection size exactly. For example, a size that matches neither
      // the small nor the large size is reported as Normal, even if it does not equal the normal
      // size either.
      if (size == BitmapCollection.SmallBitmapSize)
        return BitmapCollectionID.Small;
      if (size == BitmapCollection.LargeBitmapSize)
        return BitmapCollectionID.Large;
      return BitmapCollectionID.Normal;
    }

    /// <summary>
    /// Returns null for a value outside the three defined IDs. The wrappers below turn that null
    /// into false or a null bitmap.
    /// </summary>
    internal BitmapCollection GetBitmapCollection(BitmapCollectionID bmp)
    {
      if (bmp == BitmapCollectionID.Small)
        return m_SmallCollection;
      if (bmp == BitmapCollectionID.Large)
        return m_LargeCollection;
      if (bmp == BitmapCollectionID.Normal)
        return m_NormalCollection;
      return null;
    }

    internal bool ExportToPNGFile(BitmapCollectionID bmp, string sFileName)
    {
      BitmapCollection bc = GetBitmapCollection(bmp);
      return (null != bc) ? bc.ExportToPNGFile(sFileName) : false;
    }

    public bool Exists(BitmapCollectionID bmp, Guid guid)
    {
      BitmapCollection bc = GetBitmapCollection(bmp);
      return (null != bc) ? bc.Exists(guid) : false;
    }

    public Bitmap CachedExtractedBitmap(BitmapCollectionID bmp, Guid guid, bool bIgnoreBuildingCacheFlag)
    {
      BitmapCollection bc = GetBitmapCollection(bmp);
      return (null != bc) ? bc.CachedExtractedBitmap(guid) : null;
    }

    public Bitmap ExtractBitmap(BitmapCollectionID bmp, Guid guid)
    {
      BitmapCollection bc = GetBitmapCollection(bmp);
      return (null != bc) ? bc.ExtractBitmap(guid, true) : null;
    }

    public Guid CloneBitmap(Guid guid)
    {
      // A new item is made only when all three sizes have a bitmap for the source Guid. AddItem
      // then gives the copy its own new Guid.
      Bitmap small = m_SmallCollection.CachedExtractedBitmap(guid);
      Bitmap normal = m_NormalCollection.CachedExtractedBitmap(guid);
      Bitmap large = m_LargeCollection.CachedExtractedBitmap(guid);
      if( small!=null && normal!=null && large!=null )
        return AddItem(small, normal, large);
      return Guid.Empty;
    }

    public bool SetItemBitmap(BitmapCollectionID id, Guid guid, Bitmap bmp)
    {
      BitmapCollection bc = GetBitmapCollection(id);
      return (null != bc) ? bc.SetItemBitmap(guid, bmp) : false;
    }

    internal void Clear()
    {
      // Only each collection's ID list is emptied here.
      m_SmallCollection.m_IDList.Clear();
      m_NormalCollection.m_IDList.Clear();
      m_LargeCollection.m_IDList.Clear();
    }

    internal bool DeleteItem(Guid guid)
    {
      // Each result is stored separately, so DeleteItem runs on all three collections even when an
      // earlier one fails. The method returns true only if all three succeed.
      bool rc1 = m_SmallCollection.DeleteItem(guid);
      bool rc2 = m_NormalCollection.DeleteItem(guid);
      bool rc3 = m_LargeCollection.DeleteItem(guid);
      return rc1 && rc2 && rc3;
    }

    internal bool ParseBitmaps( XmlNode node )
    {
      bool rc = true;
      // Children with other names are skipped. A failed parse sets the result to false, but
      // parsing goes on with the remaining children. A node with no children returns true.
      for (XmlNode child = node.FirstChild; child != null; child = child.NextSibling)
      {
        BitmapCollection bc = null;
        if (!String.IsNullOrEmpty(child.Name))
        {
          if (String.Compare(child.Name, "small_bitmap", StringComparison.InvariantCultureIgnoreCase) == 0)
            bc = m_SmallCollection;
          else if (String.Compare(child.Name, "normal_bitmap", StringComparison.InvariantCultureIgnoreCase) == 0)
            bc = m_NormalCollection;
          else if (String.Compare(child.Name, "large_bitmap", StringComparison.InvariantCultureIgnoreCase) == 0)
            bc = m_LargeCollection;

          if (null != bc)
          {
            if (!bc.Parse(child))
              rc = false;
            }
          }
        }
      return rc;
    }

    internal void Write( XmlWriter writer )
    {
      // These element names are the ones ParseBitmaps looks for, so output written here can be
      // read back by it.
      writer.WriteStartElement("bitmaps");

      m_SmallCollection.Write(writer, "small_bitmap");
      m_NormalCollection.Write(writer, "normal_bitmap");
      m_LargeCollection.Write(writer, "large_bitmap");

      writer.WriteEndElement();
    }

    /// <summary>
    /// Each field is set to null after disposal, so a second call finds nothing to dispose.
    /// </summary>
    public void Dispose()
    {
      if (null != m_SmallCollection)
        m_SmallCollection.Dispose();
      m_SmallCollection = null;
      if (null != m_NormalCollection)
        m_NormalCollection.Dispose();
      m_NormalCollection = null;
      if (null != m_LargeCollection)
        m_LargeCollection.Dispose();
      m_LargeCollection = null;
    }

    internal void MakeBackup()
    {
      // Any earlier backup is disposed first, so only the latest snapshot is kept.
      DeleteBackup();
      m_BackupSmallCollection = m_SmallCollection.Clone();
      m_BackupNormalCollection = m_NormalCollection.Clone();
      m_BackupLargeCollection = m_LargeCollection.Clone();
    }

    /// <summary>
    /// Each size is handled on its own: the current collection is disposed and replaced only if a
    /// backup exists for that size. The backup field is then cleared, so the restored collection is
    /// held by one field only.
    /// </summary>
    internal void RestoreBackup()
    {
      if (null != m_BackupSmallCollection)
      {
        if (null != m_SmallCollection)
          m_SmallCollection.Dispose();
        m_SmallCollection = m_BackupSmallCollection;
        m_BackupSmallCollection = null;
      }
      if (null != m_BackupNormalCollection)
      {
        if (null != m_NormalCollection)
          m_NormalCollection.Dispose();
        m_NormalCollection = m_BackupNormalCollection;
        m_BackupNormalCollection = null;
      }
      if (null != m_BackupLargeCollection)
      {
        if (null != m_LargeCollection)
          m_LargeCollection.Dispose();
        m_LargeCollection = m_BackupLargeCollection;
        m_BackupLargeCollection = null;
      }
    }

    /// <summary>
    /// Disposes each backup that exists and sets the field to null. After that, RestoreBackup has
    /// nothing to swap in.
    /// </summary>
    internal void DeleteBackup()
    {
      if (null != m_BackupSmallCollection)
        m_BackupSmallCollection.Dispose();
      m_BackupSmallCollection = null;
      if (null != m_BackupNormalCollection)
        m_BackupNormalCollection.Dispose();
      m_BackupNormalCollection = null;
      if (null != m_BackupLargeCollection)
        m_BackupLargeCollection.Dispose();
      m_BackupLargeCollection = null;
    }
  }
}
