/*
 * Exposes read-only front and back display materials, with three one-byte-marshaled flags and two
 * IDisplayAttributeMaterial objects; it is obsolete in favour of Rhino.Display.DisplayMaterial.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.Rhino
{
    [Obsolete("See Rhino.Display.DisplayMaterial for equivalent functionality")]
    public interface IDisplayPipelineMaterial
    {
        bool m_bUseBackMaterial { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bFrontIsCustom { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bBackIsCustom { [return: MarshalAs(UnmanagedType.U1)] get; }
        IDisplayAttributeMaterial m_FrontMaterial { get; }
        IDisplayAttributeMaterial m_BackMaterial { get; }
        
    }
}
