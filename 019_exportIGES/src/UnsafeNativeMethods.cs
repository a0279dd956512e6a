/*
 * Declares the entry points into the native IgesCoreLib library that write a document to an IGES
 * file and build the set of options that controls that write. Every entry point uses the cdecl
 * convention and passes native objects only as opaque IntPtr handles, so the managed side never
 * sees their layout. The signatures let a caller create an options handle, adjust it through
 * paired Set and Get calls, and pass a file path, a document pointer and an options pointer to
 * WriteIGESFile, whose bool result reports the outcome. Header text, units and tolerance go
 * through IgesHeaderSetDetails, which takes no handle.
 */
using System;
using System.Runtime.InteropServices;

namespace export_IGES
{
  /// <summary>
  /// Holds only extern declarations and one constant and keeps no managed state, so any state that
  /// persists between calls lives in the native objects behind the handles.
  /// </summary>
  internal static class UnsafeNativeMethods
  {

    /// <summary>
    /// The runtime resolves this bare name at the first call to any extern here, adding the
    /// platform's usual prefix and extension. If no library loads, that call throws
    /// DllNotFoundException, and a name with no matching export throws EntryPointNotFoundException.
    /// Changing this constant retargets every declaration in the class at once.
    /// </summary>
    private const string LIB = "IgesCoreLib";

    #region Core Export functions

    ///// <summary>Write IGES file</summary>
    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern bool WriteIGESFile([MarshalAs(UnmanagedType.LPWStr)]string str, IntPtr pDoc, IntPtr pWriteOptions);

    /// <summary>
    /// Takes and returns nothing, so any effect of this call happens entirely inside the native
    /// library.
    /// </summary>
    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void CallIgesHelp();

    /// <summary>
    /// The bool result comes back as a 4-byte native value, and any nonzero value reads as true.
    /// pOptions is passed through unchanged, so it must refer to a live native options object.
    /// </summary>
    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern bool SetIgesOptions(IntPtr pOptions);
    #endregion

    #region Header Export
    /// <summary>
    /// Arguments travel by position under cdecl and nothing checks their names, so the native
    /// parameter order must match this list exactly. Swapping the two strings or the two flags
    /// would still compile and run but send the values to the wrong fields. No handle is passed, so
    /// these values are not tied to any options object given here.
    /// </summary>
    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void IgesHeaderSetDetails([MarshalAs(UnmanagedType.LPWStr)]string strAuthor, [MarshalAs(UnmanagedType.LPWStr)]string strOrg, [MarshalAs(UnmanagedType.LPWStr)]string strSendID,
      [MarshalAs(UnmanagedType.LPWStr)]string strRecID, int units, double dTol, bool bNotesInStartSection, 
      bool bRenderColorAsIgesColor);
    #endregion

    #region Options
    /// <summary>
    /// The returned IntPtr is not tracked by the garbage collector. The native object behind it
    /// stays alive until the caller passes it to DeleteIgesOptions, or for as long as the native
    /// side keeps it.
    /// </summary>
    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern IntPtr CreateIgesOptions();

    /// <summary>
    /// src is read during the call, so it must still be live. The result is a separate IntPtr with
    /// its own lifetime, apart from src.
    /// </summary>
    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern IntPtr CreateIgesOptionsFromIgesOptions(IntPtr src);


    /// <summary>
    /// The IntPtr is passed by value, so the caller's variable still holds the old address after
    /// this call. Any later Get or Set call made with that address reaches freed native memory.
    /// </summary>
    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void DeleteIgesOptions(IntPtr src);

    /// <summary>
    /// The marshaller builds a temporary null-terminated UTF-16 copy of str, which is only
    /// guaranteed to exist for the duration of the call. A null string is passed as a null pointer.
    /// </summary>
    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void IgesOptionsSetName(IntPtr pOptions, [MarshalAs(UnmanagedType.LPWStr)]string str);

    /// <summary>
    /// Returns void, so the name can only come back through pString, a pointer the caller supplies
    /// and owns. The marshaller does nothing to that pointer.
    /// </summary>
    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void IgesOptionsGetName(IntPtr pOptions, IntPtr pString);

    /// <summary>
    /// The int is passed as is. Which values are valid is decided on the native side; nothing here
    /// checks the range.
    /// </summary>
    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void IgesOptionsSetVersion(IntPtr pOptions, int ver);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int IgesOptionsGetVersion(IntPtr pOptions);

    /// <summary>
    /// Like the version setter, this takes a raw int code that the managed side does not validate.
    /// </summary>
    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void IgesOptionsSetEol(IntPtr pOptions, int ver);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int IgesOptionsGetEol(IntPtr pOptions);

    /// <summary>
    /// The double is passed by value. The matching getter returns whatever the native object holds,
    /// so a round trip shows exactly what was stored.
    /// </summary>
    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void IgesOptionsSetScale(IntPtr pOptions, double s);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern double IgesOptionsGetScale(IntPtr pOptions);

    /// <summary>
    /// Each bool setter and getter below uses default bool marshalling: true crosses as the 4-byte
    /// value 1 and false as 0, and on return any nonzero value becomes true.
    /// </summary>
    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void IgesOptionsSetHideDependentObjects(IntPtr pOptions, bool b);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern bool IgesOptionsGetHideDependentObjects(IntPtr pOptions);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void IgesOptionsSetDoublesUseE(IntPtr pOptions, bool b);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern bool IgesOptionsGetDoublesUseE(IntPtr pOptions);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void IgesOptionsSetNoZerosInTSection(IntPtr pOptions, bool b);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern bool IgesOptionsGetNoZerosInTSection(IntPtr pOptions);

    /// <summary>
    /// Takes an int code for how point objects are written. As with the other int options, an
    /// out-of-range value passes straight through to the native side.
    /// </summary>
    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void IgesOptionsSetPointObjects(IntPtr pOptions, int po);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int IgesOptionsGetPointObjects(IntPtr pOptions);

    /// <summary>
    /// The maximum degree is a plain int with no managed range check, so zero or a negative value
    /// reaches the native code unchanged.
    /// </summary>
    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void IgesOptionsSetCurveMaxDegree(IntPtr pOptions, int md);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int IgesOptionsGetCurveMaxDegree(IntPtr pOptions);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void IgesOptionsSetCompositeCurvesAsSingleBsplines(IntPtr pOptions, bool b);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern bool IgesOptionsGetCompositeCurvesAsSingleBsplines(IntPtr pOptions);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void IgesOptionsSetSimplifyCurves(IntPtr pOptions, bool b);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern bool IgesOptionsGetSimplifyCurves(IntPtr pOptions);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void IgesOptionsSetFitRationalCurves(IntPtr pOptions, bool b);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern bool IgesOptionsGetFitRationalCurves(IntPtr pOptions);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void IgesOptionsSetClampCurveEndKnots(IntPtr pOptions, bool b);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern bool IgesOptionsGetClampCurveEndKnots(IntPtr pOptions);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void IgesOptionsSetUseParentLabelOnCurves(IntPtr pOptions, bool b);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern bool IgesOptionsGetUseParentLabelOnCurves(IntPtr pOptions);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void IgesOptionsSetForceBezierKnotsOnCurves(IntPtr pOptions, bool b);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern bool IgesOptionsGetForceBezierKnotsOnCurves(IntPtr pOptions);

    /// <summary>
    /// The flags for curves and for surfaces are separate native fields, so changing one does not
    /// change the other.
    /// </summary>
    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void IgesOptionsSetFlagDependentCurvesAs03(IntPtr pOptions, bool b);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern bool IgesOptionsGetFlagDependentCurvesAs03(IntPtr pOptions);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void IgesOptionsSetWriteNonPlanarUnitNormal(IntPtr pOptions, bool b);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern bool IgesOptionsGetWriteNonPlanarUnitNormal(IntPtr pOptions);

    /// <summary>
    /// Surfaces, polysurfaces, meshes and solids each take their own int code, so the four object
    /// kinds can be set to different modes independently.
    /// </summary>
    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void IgesOptionsSetSurfaces(IntPtr pOptions, int s);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int IgesOptionsGetSurfaces(IntPtr pOptions);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void IgesOptionsSetPolySurfaces(IntPtr pOptions, int ps);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int IgesOptionsGetPolySurfaces(IntPtr pOptions);

    /// <summary>
    /// The code for meshes is passed through unchanged, just like the other object-kind codes.
    /// </summary>
    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void IgesOptionsSetMeshes(IntPtr pOptions, int m);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int IgesOptionsGetMeshes(IntPtr pOptions);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void IgesOptionsSetSolids(IntPtr pOptions, int s);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int IgesOptionsGetSolids(IntPtr pOptions);

    /// <summary>
    /// The degree limit for surfaces is kept apart from the limit for curves, and neither setter
    /// checks its value.
    /// </summary>
    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void IgesOptionsSetMaxSurfaceDegree(IntPtr pOptions, int md);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int IgesOptionsGetMaxSurfaceDegree(IntPtr pOptions);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void IgesOptionsSetSimplifySurfaces(IntPtr pOptions, bool b);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern bool IgesOptionsGetSimplifySurfaces(IntPtr pOptions);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void IgesOptionsSetFitRationalSurfaces(IntPtr pOptions, bool b);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern bool IgesOptionsGetFitRationalSurfaces(IntPtr pOptions);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void IgesOptionsSetClampSurfaceEndKnots(IntPtr pOptions, bool b);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern bool IgesOptionsGetClampSurfaceEndKnots(IntPtr pOptions);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void IgesOptionsSetUseParentLabelOnSurfaces(IntPtr pOptions, bool b);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern bool IgesOptionsGetUseParentLabelOnSurfaces(IntPtr pOptions);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void IgesOptionsSetForceBezierKnotsOnSurfaces(IntPtr pOptions, bool b);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern bool IgesOptionsGetForceBezierKnotsOnSurfaces(IntPtr pOptions);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void IgesOptionsSetFlagDependentSurfacesAs03(IntPtr pOptions, bool b);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern bool IgesOptionsGetFlagDependentSurfacesAs03(IntPtr pOptions);

    /// <summary>
    /// Both split options for surfaces cross as 4-byte bool values, so any nonzero native value
    /// read back through the getters shows as true.
    /// </summary>
    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void IgesOptionsSetSplitClosedSurfaces(IntPtr pOptions, bool b);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern bool IgesOptionsGetSplitClosedSurfaces(IntPtr pOptions);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void IgesOptionsSetSplitBiPolarSurfaces(IntPtr pOptions, bool b);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern bool IgesOptionsGetSplitBiPolarSurfaces(IntPtr pOptions);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void IgesOptionsSetForceTrimmedSurfaces(IntPtr pOptions, bool b);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern bool IgesOptionsGetForceTrimmedSurfaces(IntPtr pOptions);

    /// <summary>
    /// The CATIA version is a raw int passed by value, and its valid range is known only to the
    /// native library.
    /// </summary>
    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void IgesOptionsSetCATIAVersion(IntPtr pOptions, int v);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int IgesOptionsGetCATIAVersion(IntPtr pOptions);

    /// <summary>
    /// The size is a double passed by value. Reading it back through the getter gives exactly the
    /// double the native object stores.
    /// </summary>
    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void IgesOptionsSetCATIA_TOLSIZE(IntPtr pOptions, double v);

    [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
    internal static extern double IgesOptionsGetCATIA_TOLSIZE(IntPtr pOptions);

    #endregion
  }
}
