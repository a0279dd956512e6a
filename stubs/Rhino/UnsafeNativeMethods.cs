// Stand-in for the CAD host's native layer that its own plug-ins reach: the insert command's entry points. The insert
// itself (reading the file into the document) is host work: the stand-in answers Nothing, as when nothing was inserted.
// The file-drop callback a plug-in hands in is kept here, and the host start calls it when a file is dropped.
// The RDK's device-independent bitmaps (content icons) are host drawing: none is made.
using System;
internal static class UnsafeNativeMethods
{
  internal static IntPtr DropFileCallback;
  internal static void CRhinoInsertCommand_SetDropFileCallback(IntPtr callback) { DropFileCallback = callback; }
  internal static int CRhinoInsertCommand_Run(IntPtr pInsertCommandArguments, bool interactive)
  {
    return Rhino.Commands.InsertCommandArguments.Live.ContainsKey(pInsertCommandArguments) ? (int)Rhino.Commands.Result.Nothing : (int)Rhino.Commands.Result.Failure;
  }
  internal static IntPtr CRhinoDib_New() { return IntPtr.Zero; }
  internal static void CRhinoDib_Delete(IntPtr pDib) { }
  internal static IntPtr CRhinoDib_Bitmap(IntPtr pDib) { return IntPtr.Zero; }
  internal static bool Rdk_Globals_RhRdkDibIcon(uint iconId, int width, int height, IntPtr pDib) { return false; }
}
