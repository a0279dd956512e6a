/*
 * Declares read-only access to values stored in a history record under int ids. Each kind of value
 * is read singly through a bool-returning getter or as a whole set through a plural getter. The
 * interface also offers an antecedent test by object Guid, a text report, and the record's command
 * id, version, record type and own id.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  [System.Obsolete]
  public interface IOnHistoryRecord : IOnObject
  {
	/// <summary>
	/// Each single-value getter returns a bool and hands the value back through its second
	/// argument. The ref forms need an assigned variable before the call. The out forms for curves,
	/// surfaces, breps, meshes and geometry do not.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	bool GetStringValue(int value_id, ref string str);
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetBoolValue(int value_id, ref bool b);
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetIntValue(int value_id, ref int i);
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetDoubleValue(int value_id, ref double number);
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetPointValue(int value_id, ref On3dPoint point);
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetVectorValue(int value_id, ref On3dVector vector);
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetXformValue(int value_id, ref OnXform xform);
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetColorValue(int value_id, ref OnColor color);
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetObjRefValue(int value_id, ref OnObjRef oref);
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetPointOnObjectValue(int value_id, ref OnObjRef oref);
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetCurveValue(int value_id, out IOnCurve curve);
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetSurfaceValue(int value_id, out IOnSurface surface);
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetBrepValue(int value_id, out IOnBrep brep);
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetMeshValue(int value_id, out IOnMesh mesh);
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetGeometryValue(int value_id, out IOnGeometry geom);
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetUuidValue(int value_id, ref System.Guid uuid);

    /// <summary>
    /// Plural getters return plain arrays for strings, bools, ints, doubles, geometry and Guids.
    /// They return Array* collection types for points, vectors, transforms, colors and object
    /// references.
    /// </summary>
    string[] GetStringValues(int value_id);
    bool[] GetBoolValues(int value_id);
    int[] GetIntValues(int value_id);
    double[] GetDoubleValues(int value_id);
    ArrayOn3dPoint GetPointValues(int value_id);
    ArrayOn3dVector GetVectorValues(int value_id);
    ArrayOnXform GetXformValues(int value_id);
    ArrayOnColor GetColorValues(int value_id);
    ArrayOnObjRef GetObjRefValues(int value_id);
    IOnGeometry[] GetGeometryValues(int value_id);
    Guid[] GetUuidValues(int value_id);

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsAntecedent(System.Guid object_uuid);

    int ValueReport(OnTextLog text_log);

    /// <summary>
    /// force_32bit_record_type is 0xFFFFFFFF, the largest uint value.
    /// </summary>
    enum RECORD_TYPE : uint
    {
      history_parameters = 0u,
      feature_parameters = 1u,
      force_32bit_record_type = 0xFFFFFFFFu
    };

    Guid m_command_id { get; }
    int m_version { get; }
    IOnHistoryRecord.RECORD_TYPE m_record_type { get; }
    Guid m_record_id { get; }
  }
}
