/*
 * Adapters that let RhinoCommon ObjectPropertiesPage, OptionsDialogPage and StackedDialogPage
 * objects be hosted through the MIROZO dialog page base classes. Each adapter stores the wrapped
 * page in its constructor and forwards titles, the page control, parent creation and sizing,
 * activation, help and, where present, apply, cancel and defaults to it. Native window handles
 * arrive as raw pointers and are wrapped in IntPtr before being forwarded. The object properties
 * adapter also converts MIROZO object wrappers to RhinoCommon objects through their native
 * pointers.
 */
using System;

///////////////////////////////////////////////////////////////////////////////////////////////////////
// 
// START Object Properties UI stuff
//
///////////////////////////////////////////////////////////////////////////////////////////////////////
internal class RhinoCommonObjectPropertiesDialogPage : MIROZO.UI.MRhinoObjectPropertiesDialogPage
{
  /// <summary>
  /// Every override dereferences this field, so the constructor must receive a non-null page.
  /// </summary>
  private Rhino.UI.ObjectPropertiesPage m_objprop_page;

  /// <summary>
  /// hIcon is handed to the base class unchanged. RhinoCommonCreateObjPropPage passes either a copy
  /// made with CopyIcon or null.
  /// </summary>
  public unsafe RhinoCommonObjectPropertiesDialogPage(Rhino.UI.ObjectPropertiesPage objprop_page, HICON__* hIcon)
    : base(hIcon)
  {
    m_objprop_page = objprop_page;
  }

  public override string EnglishPageTitle()
  {
    return m_objprop_page.EnglishPageTitle;
  }

  public override string LocalPageTitle()
  {
    return m_objprop_page.LocalPageTitle;
  }

  public override System.Windows.Forms.Control GetPageControl()
  {
    // The as cast yields null when PageControl is not a System.Windows.Forms.Control, rather than
    // throwing.
    return m_objprop_page.PageControl as System.Windows.Forms.Control;
  }

  public unsafe void OnCreateParent(HWND__* hParent)
  {
    IntPtr p = new IntPtr(hParent);
    m_objprop_page.OnCreateParent(p);
  }

  public void OnSizeParent(int cx, int cy)
  {
    m_objprop_page.OnSizeParent(cx, cy);
  }

  /// <summary>
  /// Returns null for null input. The cast throws InvalidCastException for any IRhinoObject that is
  /// not an MRhinoObject. Otherwise it reads the native pointer m_cptr and asks RhinoCommon interop
  /// for the matching RhinoObject.
  /// </summary>
  public static unsafe Rhino.DocObjects.RhinoObject ToRhinoObject( MIROZO.Rhino.IRhinoObject o )
  {
    if( null==o )
      return null;
    MIROZO.Rhino.MRhinoObject mr_obj = (MIROZO.Rhino.MRhinoObject)o;
    IntPtr rhobj_pointer = new IntPtr( mr_obj.m_cptr );
    return Rhino.Runtime.Interop.RhinoObjectFromPointer(rhobj_pointer);
  }

  public override void InitControls( MIROZO.Rhino.IRhinoObject new_obj )
  {
    m_objprop_page.InitializeControls(ToRhinoObject(new_obj));
  }

  /// <summary>
  /// The page joins the control bar only when the wrapped page's ShouldDisplay returns true for the
  /// converted object.
  /// </summary>
  public override bool AddPageToControlBar( MIROZO.Rhino.IRhinoObject obj )
  {
    return m_objprop_page.ShouldDisplay(ToRhinoObject(obj));
  }

  /// <summary>
  /// Reports success without touching the selected objects.
  /// </summary>
  public override MIROZO.Rhino.IRhinoCommand.result RunScript( MIROZO.Rhino.IRhinoObject[] objects)
  {
    return MIROZO.Rhino.IRhinoCommand.result.success;
  }

  /// <summary>
  /// Apply reports 1 and cancel does nothing; the wrapped object properties page is not consulted
  /// for either.
  /// </summary>
  protected override int OnApply()
  {
    return 1;
  }

  protected override void OnCancel()
  {
  }

  protected override bool OnActivate(bool bActive)
  {
    return m_objprop_page.OnActivate(bActive);
  }

  protected override void OnHelp()
  {
    m_objprop_page.OnHelp();
  }
}

// RhinoCommonOptionsDialogPage
// START OptionsDialogPage stuff
//
///////////////////////////////////////////////////////////////////////////////////////////////////////
internal class RhinoCommonOptionsDialogPage : MIROZO.UI.MRhinoOptionsDialogPage
{
  private Rhino.UI.OptionsDialogPage m_options_page;

  public RhinoCommonOptionsDialogPage(Rhino.UI.OptionsDialogPage options_page)
  {
    m_options_page = options_page;
  }

  /// <summary>
  /// Reports success without using the document.
  /// </summary>
  public override MIROZO.Rhino.IRhinoCommand.result RunScript(MIROZO.Rhino.MRhinoDoc rhino_doc)
  {
    return MIROZO.Rhino.IRhinoCommand.result.success;
  }

  public override string EnglishPageTitle()
  {
    return m_options_page.EnglishPageTitle;
  }

  public override string LocalPageTitle()
  {
    return m_options_page.LocalPageTitle;
  }

  public override System.Windows.Forms.Control GetPageControl()
  {
    return m_options_page.PageControl as System.Windows.Forms.Control;
  }

  public unsafe void OnCreateParent(HWND__* hParent)
  {
    IntPtr p = new IntPtr(hParent);
    m_options_page.OnCreateParent(p);
  }

  public void OnSizeParent(int cx, int cy)
  {
    m_options_page.OnSizeParent(cx, cy);
  }

  /// <summary>
  /// Maps the wrapped page's bool result to an int: false gives 0 and true gives 1.
  /// </summary>
  protected override int OnApply()
  {
    if (!m_options_page.OnApply())
      return 0;
    return 1;
  }

  protected override void OnCancel()
  {
    m_options_page.OnCancel();
  }

  protected override bool OnActivate(bool bActive)
  {
    return m_options_page.OnActivate(bActive);
  }

  /// <summary>
  /// Whether the defaults button appears comes straight from the wrapped page's property.
  /// </summary>
  protected override bool ShowDefaultsButton()
  {
    return m_options_page.ShowDefaultsButton;
  }

  protected override void OnDefaults()
  {
    m_options_page.OnDefaults();
  }

  protected override void OnHelp()
  {
    m_options_page.OnHelp();
  }
}

// RhinoCommonStackedDialogPage
// START StackedDialogPage stuff
//
///////////////////////////////////////////////////////////////////////////////////////////////////////
internal class RhinoCommonStackedDialogPage : MIROZO.UI.MRhinoStackedDialogPage
{
  private Rhino.UI.StackedDialogPage m_stacked_page;

  public RhinoCommonStackedDialogPage(Rhino.UI.StackedDialogPage page)
  {
    m_stacked_page = page;
  }

  public override string EnglishPageTitle()
  {
    return m_stacked_page.EnglishPageTitle;
  }

  public override string LocalPageTitle()
  {
    return m_stacked_page.LocalPageTitle;
  }

  public override System.Windows.Forms.Control GetPageControl()
  {
    return m_stacked_page.PageControl as System.Windows.Forms.Control;
  }

  public unsafe void OnCreateParent(HWND__* hParent)
  {
    IntPtr p = new IntPtr(hParent);
    m_stacked_page.OnCreateParent(p);
  }

  public void OnSizeParent(int cx, int cy)
  {
    m_stacked_page.OnSizeParent(cx, cy);
  }

  /// <summary>
  /// Same mapping as the options adapter: false from the wrapped page gives 0, and true gives 1.
  /// </summary>
  protected override int OnApply()
  {
    if (!m_stacked_page.OnApply())
      return 0;
    return 1;
  }

  protected override void OnCancel()
  {
    m_stacked_page.OnCancel();
  }

  protected override bool OnActivate(bool bActive)
  {
    return m_stacked_page.OnActivate(bActive);
  }

  protected override bool ShowDefaultsButton()
  {
    return m_stacked_page.ShowDefaultsButton;
  }

  protected override void OnDefaults()
  {
    m_stacked_page.OnDefaults();
  }

  protected override void OnHelp()
  {
    m_stacked_page.OnHelp();
  }
}
