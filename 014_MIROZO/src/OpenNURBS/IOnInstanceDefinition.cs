using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  /// <summary>
  /// Read-only block definition with its name, member object ids, source archive and update type.
  /// </summary>
  [System.Obsolete("See Rhino.DocObjects.InstanceDefinition for equivalent functionality")]
  public interface IOnInstanceDefinition : IOnGeometry
  {
    /// <summary>
    /// Underlying type is uint, with values fixed at 0 to 3.
    /// </summary>
    enum IDEF_UPDATE_TYPE : uint  
	{
		/// <summary>
		/// Value 0 is the only entry without a summary.
		/// </summary>
		static_def               = 0,

		/// <summary>
		/// This def is embedded in 
		/// Rhino, no external files to worry about.
		/// </summary>
		embedded_def             = 1,

		/// <summary>
		/// This def is linked to an external
		/// file but contents are stored in the
		/// parent Rhino file too.
		/// </summary>
		linked_and_embedded_def  = 2,

		/// <summary>
		/// This def is linked to an external file
		/// and the contents are not in the parent
		/// Rhino file.
		/// </summary>
		linked_def               = 3,
	  /// <summary>
	  /// 0xffffffff is the largest uint, so the enum spans the full 32-bit range.
	  /// </summary>
	  force_32bit_idef_update_type = 0xffffffffu
	}

    string Name();

    string Description();

    string URL();

    string URL_Tag();

    /// <summary>
    /// One Guid for each object in the definition.
    /// </summary>
    Guid[] m_object_uuid { get; }

    Guid Uuid();

    Guid m_uuid { get; }

    string m_name { get; }

    string m_description { get; }

    string m_url { get; }

    string m_url_tag { get; }

    IOnBoundingBox m_bbox { get; }

    IOnUnitSystem m_us { get; }

    /// <summary>
    /// Holds one of the IDEF_UPDATE_TYPE values above.
    /// </summary>
    IOnInstanceDefinition.IDEF_UPDATE_TYPE m_idef_update_type { get; }

    int m_idef_update_depth { get; }

    /// <summary>
    /// Source archive data is read through both getter methods and field-style properties.
    /// </summary>
    string SourceArchive();

    OnCheckSum SourceArchiveCheckSum();

    IOnUnitSystem UnitSystem();

    string m_source_archive { get; }

    /// <summary>
    /// One-byte marshalled flag.
    /// </summary>
    bool m_source_bRelativePath { [return: MarshalAs(UnmanagedType.U1)] get; }

    IOnCheckSum m_source_archive_checksum { get; }
  }
}
