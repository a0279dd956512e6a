/*
 * Declares opaque, fixed-size value types that represent native C++ classes, so managed code can
 * hold typed pointers such as CArgsRhinoDimLinear* to them. Each struct has NativeCppClass and a
 * sequential StructLayout whose explicit Size sets the byte count, not its single private field.
 * The field only covers the first bytes, and nothing here reads it, so the types expose no usable
 * managed members. The wrappers allocate by the same counts, for example 672 bytes for
 * CArgsRhinoDimLinear and 216 for CArgsRhinoDimOrdinate.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

/// <summary>
/// Size 0x10 is 16 bytes. The 8-byte long fills the first half, and the layout alone reserves the
/// rest.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 0x10)]
internal struct AFX_CMDHANDLERINFO
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 0x10), NativeCppClass]
internal struct AFX_CONNECTIONMAP
{
    private long data;
}

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 0x20)]
internal struct AFX_DISPMAP
{
    private long data;
}

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 0x30)]
internal struct AFX_EVENT
{
    private long data;
}

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 0x18)]
internal struct AFX_EVENTSINKMAP
{
    private long data;
}

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 0x10)]
internal struct AFX_EXCEPTION_LINK
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 0x10), NativeCppClass]
internal struct AFX_INTERFACEMAP
{
    private long data;
}

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 0x20)]
internal struct AFX_MSGMAP_ENTRY
{
    private long data;
}

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 0x10)]
internal struct AFX_OLECMDMAP
{
    private long data;
}

/// <summary>
/// UnsafeValueType marks the struct as holding an unmanaged buffer that could overflow. Size 40 is
/// written in decimal and equals 0x28.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 40), NativeCppClass, UnsafeValueType]
internal struct AFX_SIZEPARENTPARAMS
{
    private long data;
}

[UnsafeValueType, NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 0x20)]
internal struct BUTTON_IMAGELIST
{
    private long data;
}

/// <summary>
/// The unsafe modifier only allows pointer syntax inside the struct, so it leaves the 0x58-byte
/// (88) layout unchanged.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 0x58)]
internal unsafe struct CAccelerateDecelerateTransition
{
    private long data;
}

/// <summary>
/// Four types here share the 0xd8 (216-byte) size: CAnimateCtrl, CButton, CComboBox and
/// CComboBoxEx.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 0xd8)]
internal struct CAnimateCtrl
{
    private long data;
}

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct CAnimationBaseObject
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 0x148), NativeCppClass]
internal unsafe struct CAnimationColor
{
    private long data;
}

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 0x70)]
internal struct CAnimationController
{
    private long data;
}

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 0x98)]
internal struct CAnimationGroup
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 0x10), NativeCppClass]
internal struct CAnimationManagerEventHandler
{
    private long data;
}

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 0xe8)]
internal struct CAnimationPoint
{
    private long data;
}

/// <summary>
/// 0x1b8 is 440 bytes, of which the field covers 8.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 0x1b8), NativeCppClass]
internal struct CAnimationRect
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 0xe8), NativeCppClass]
internal struct CAnimationSize
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 0x10), NativeCppClass]
internal struct CAnimationStoryboardEventHandler
{
    private long data;
}

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 0x10)]
internal struct CAnimationTimerEventHandler
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 0x88), NativeCppClass]
internal struct CAnimationValue
{
    private long data;
}

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 0x60)]
internal struct CAnimationVariable
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 0x10), NativeCppClass]
internal struct CAnimationVariableChangeHandler
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 0x10), NativeCppClass]
internal struct CAnimationVariableIntegerChangeHandler
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 0x20), NativeCppClass]
internal struct CArchiveException
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 0x2a0), NativeCppClass, UnsafeValueType]
public partial struct CArgsRhinoDimLinear
{
    /// <summary>
    /// This struct is public and partial, unlike most others here. Its 0x2a0 size, 672 bytes, is
    /// the count MArgsRhinoDimLinear passes to NativeMethods.New.
    /// </summary>
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 0xd8), NativeCppClass]
public partial struct CArgsRhinoDimOrdinate
{
    /// <summary>
    /// 0xd8 is 216 bytes, the count MArgsRhinoDimOrdinate allocates. That wrapper's
    /// m_bIsInteractive reads byte 0 of this block, which is the first byte of this field.
    /// </summary>
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 80), NativeCppClass]
public partial struct CArgsRhinoText
{
    /// <summary>
    /// Size 80 is decimal (0x50), so 72 bytes lie beyond the field.
    /// </summary>
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 0x60), NativeCppClass]
internal struct CAsyncMonikerFile
{
    private long data;
}

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 0x18)]
internal struct CBaseKeyFrame
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 0x38), NativeCppClass]
internal struct CBaseTransition
{
    private long data;
}

/// <summary>
/// 280 bytes in decimal, which is 0x118.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 280), NativeCppClass]
internal struct CBitmapButton
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 0x58), NativeCppClass]
internal struct CBitmapRenderTarget
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 0x10), NativeCppClass]
internal struct CBrush
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 0xd8), NativeCppClass]
internal struct CButton
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 40), NativeCppClass]
internal struct CByteArray
{
    private long data;
}

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 0xe0)]
internal struct CCheckListBox
{
    private long data;
}

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 0x18)]
internal struct CClassIdList
{
    private long data;
}

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 0x40)]
internal struct CCmdTarget
{
    private long data;

    /// <summary>
    /// The nested types are 8 bytes each, exactly the size of their long field, so no extra space
    /// is reserved.
    /// </summary>
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct XConnPtContainer
    {
        private long data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct XDispatch
    {
        private long data;
    }
}

[StructLayout(LayoutKind.Sequential, Size = 0x40), NativeCppClass]
internal struct CCmdUI
{
    private long data;
}

/// <summary>
/// 360 bytes in decimal, which is 0x168.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 360), NativeCppClass]
internal struct CColorDialog
{
    private long data;
}

/// <summary>
/// A 4-byte float sits in a 16-byte block, and the explicit Size reserves the other 12 bytes.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 0x10)]
internal struct CColorVec
{
    private float data;
}

[StructLayout(LayoutKind.Sequential, Size = 0xd8), NativeCppClass]
internal struct CComboBox
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 0xd8), NativeCppClass]
internal struct CComboBoxEx
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 0x120), NativeCppClass]
internal struct CCommonDialog
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 0x40), NativeCppClass]
internal struct CConstantTransition
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 80), NativeCppClass]
internal unsafe struct CCubicTransition
{
    private long data;
}

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 0x38)]
internal struct CCustomInterpolator
{
    private long data;
}

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 0x58)]
internal unsafe struct CCustomTransition
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 0x50), NativeCppClass]
internal struct CD2DBitmap
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 0x40), NativeCppClass]
internal struct CD2DBitmapBrush
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 40), NativeCppClass]
internal struct CD2DBrush
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 0x20), NativeCppClass]
internal struct CD2DGeometry
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 0x10), NativeCppClass]
internal struct CD2DGeometrySink
{
    private long data;
}
