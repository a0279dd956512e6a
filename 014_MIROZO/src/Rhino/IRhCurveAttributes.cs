/*
 * Exposes read-only curve drawing settings: a raw uint color and pattern, an int thickness,
 * end-cap and join enums, and a one-byte-marshaled clip flag.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.Rhino
{
    [Obsolete("See Rhino.Display.DisplayPipeline for equivalent functionality")]
    public interface IRhCurveAttributes
    {
        uint m_Color { get; }
        int m_nThickness { get; }
        uint m_nPattern { get; }

        eLineEndCapStyle m_eEndCapStyle { get; }

        eLineJoinStyle m_eJoinStyle { get; }

        bool m_bClip { [return: MarshalAs(UnmanagedType.U1)] get; }
    }
}
