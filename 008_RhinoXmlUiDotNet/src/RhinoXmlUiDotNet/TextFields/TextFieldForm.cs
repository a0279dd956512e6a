/*
 * Runs a modal dialog where the user picks a kind of text field from a list, sets its argument in
 * one of several panels, and gets back a field expression of the form %<name>% or %<name("arg")>%.
 * The constructor fills the list with TextFieldData entries. Each change of selection runs every
 * panel helper in turn, so each helper shows or hides its own panel and refreshes its preview from
 * the document that was active when the form was built. Object-based fields store a picked
 * object's Guid from a Rhino GetObject pick started through PushPickButton. OK builds the string
 * and closes the form only if a string was produced, and the static GetTextField shows the dialog
 * and returns that string, or an empty string when the dialog is not accepted.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Specialized;
using System.Linq;
using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.Commands;
using Rhino.Input;
using Rhino.Input.Custom;
using Rhino.UI;
using Rhino.Geometry.Intersect;
using Visibility=Rhino.DocObjects.ObjectMode;
using Point = System.Drawing.Point;
using System.IO;
using Rhino.Display;

namespace RhinoXmlUiDotNet.TextFields
{
  class TextFieldForm : Form
  {
    #region members
    /// <summary>
    /// Taken once from the active document at construction and never changed afterwards; it may be
    /// null, so every helper checks it before touching the document.
    /// </summary>
    readonly RhinoDoc m_doc;
    /// <summary>
    /// The last field type whose panels were set up, so OnSelectedFieldChanged rebuilds the panels
    /// only when the type really changes.
    /// </summary>
    TextFieldType m_previous_style;
    /// <summary>
    /// Created after InitializeComponent because it needs the components container, which the
    /// constructor makes sure exists first.
    /// </summary>
    protected Rhino.UI.InitializeFormOrUserControlComponent m_InitializeFormOrUserControlComponent;
    /// <summary>
    /// Set only by OnClickOK. It stays null until a field expression has been built, and
    /// TextFieldString returns it.
    /// </summary>
    string m_textfield_string;
    #endregion

    #region Constructor/destructor

    public TextFieldForm()
    {
      InitializeComponent();
      // The InitializeComponent shown here never assigns components, so a container is created
      // before it is passed on.
      if (components == null)
        components = new Container();
      m_InitializeFormOrUserControlComponent = new Rhino.UI.InitializeFormOrUserControlComponent(components, this);
      m_doc = RhinoDoc.ActiveDoc;

      {
        // Each block localizes a display name and a description and appends one entry. The order
        // of these blocks is the order of the list box.
        string name = Rhino.UI.Localization.LocalizeString("Area", 331);
        string description = Rhino.UI.Localization.LocalizeString("Calculate the area of a closed curve, hatch, surface, or mesh", 332);
        m_fields.Add(new TextFieldData(TextFieldType.area, name, description));
      }

      {
        string name = Rhino.UI.Localization.LocalizeString("BlockInstanceCount", 333);
        string description = Rhino.UI.Localization.LocalizeString("Number of instances of a given block", 334);
        m_fields.Add(new TextFieldData(TextFieldType.blockinstancecount, name, description));
      }

      {
        string name = Rhino.UI.Localization.LocalizeString("CurveLength", 335);
        string description = Rhino.UI.Localization.LocalizeString("Calculate the length of a curve", 336);
        m_fields.Add(new TextFieldData(TextFieldType.curvelength, name, description));
      }

      {
        string name = Rhino.UI.Localization.LocalizeString("Date", 337);
        string description = Rhino.UI.Localization.LocalizeString("The current date", 338);
        m_fields.Add(new TextFieldData(TextFieldType.date, name, description));
      }

      {
        string name = Rhino.UI.Localization.LocalizeString("DateModified", 339);
        string description = Rhino.UI.Localization.LocalizeString("Date this document was last saved", 340);
        m_fields.Add(new TextFieldData(TextFieldType.datemodified, name, description));
      }

      {
        string name = Rhino.UI.Localization.LocalizeString("DocumentText", 341);
        string description = Rhino.UI.Localization.LocalizeString("DocumentText value for a defined key", 342);
        m_fields.Add(new TextFieldData(TextFieldType.documenttext, name, description));
      }

      {
        string name = Rhino.UI.Localization.LocalizeString("FileName", 343);
        string description = Rhino.UI.Localization.LocalizeString("The document's name and location", 344);
        m_fields.Add(new TextFieldData(TextFieldType.filename, name, description));
      }

      {
        string name = Rhino.UI.Localization.LocalizeString("ModelUnits", 345);
        string description = Rhino.UI.Localization.LocalizeString("Current working units for the document", 346);
        m_fields.Add(new TextFieldData(TextFieldType.modelunits, name, description));
      }

      {
        string name = Rhino.UI.Localization.LocalizeString("Notes", 347);
        string description = Rhino.UI.Localization.LocalizeString("The notes for the document", 348);
        m_fields.Add(new TextFieldData(TextFieldType.notes, name, description));
      }

      {
        string name = Rhino.UI.Localization.LocalizeString("NumPages", 349);
        string description = Rhino.UI.Localization.LocalizeString("Total number of layout pages in the document", 350);
        m_fields.Add(new TextFieldData(TextFieldType.numpages, name, description));
      }

      {
        string name = Rhino.UI.Localization.LocalizeString("ObjectName", 382);
        string description = Rhino.UI.Localization.LocalizeString("Name for a given object", 383);
        m_fields.Add(new TextFieldData(TextFieldType.objectname, name, description));
      }

      {
        string name = Rhino.UI.Localization.LocalizeString("PageName", 351);
        string description = Rhino.UI.Localization.LocalizeString("Name of the layout page that this text field exists on", 352);
        m_fields.Add(new TextFieldData(TextFieldType.pagename, name, description));
      }

      {
        string name = Rhino.UI.Localization.LocalizeString("PageNumber", 353);
        string description = Rhino.UI.Localization.LocalizeString("Number of the layout page that this text field exists on", 354);
        m_fields.Add(new TextFieldData(TextFieldType.pagenumber, name, description));
      }

      {
        string name = Rhino.UI.Localization.LocalizeString("UserText", 355);
        string description = Rhino.UI.Localization.LocalizeString("UserText value for a given object/key combination", 356);
        m_fields.Add(new TextFieldData(TextFieldType.usertext, name, description));
      }

      // This replaces the plain resource strings that InitializeComponent put in the list. Every
      // handler reads SelectedItem with "as TextFieldData", and a plain string item would give
      // null there.
      m_listbox_fields.Items.Clear();
      m_listbox_fields.Items.AddRange(m_fields.ToArray());
    }

    #endregion

    #region methods
    /// <summary>
    /// Wired to SelectedValueChanged. With no selection the type becomes None and the description
    /// is cleared. Passing true to the object helper clears any picked object, so an id chosen for
    /// one field type does not carry over to another.
    /// </summary>
    void OnSelectedFieldChanged(object sender, EventArgs e)
    {
      TextFieldData tfd = m_listbox_fields.SelectedItem as TextFieldData;
      TextFieldType field_type = TextFieldType.None;
      if( tfd!=null )
      {
        m_description_contents.Text = tfd.Description;
        field_type = tfd.Style;
      }
      else
      {
        m_description_contents.Text = "";
      }

      if (field_type != m_previous_style)
      {
        m_previous_style = field_type;
        SetupSelectObjectPanelHelper(field_type, true);
        SetupSimplePanelHelper(field_type);
        SetupFilenamePanelHelper(field_type);
        SetupDatePanelHelper(field_type);
        SetupDocTextPanelHelper(field_type);
        SetupCountPanelHelper(field_type);
      }
    }

    /// <summary>
    /// Shows the pick panel for area, curvelength, usertext and objectname. The user-text list and
    /// its add button are shown only for usertext with a picked object that can still be found in
    /// the document. In that case the list is rebuilt from the object's user strings.
    /// </summary>
    void SetupSelectObjectPanelHelper(TextFieldType t, bool resetId)
    {
      bool show_panel = (t == TextFieldType.area || t == TextFieldType.curvelength
               || t == TextFieldType.usertext || t == TextFieldType.objectname);
      if (resetId)
        SelectedObjectId = Guid.Empty;
      m_panel_select_object.Visible = show_panel;

      bool show_user_text = (t == TextFieldType.usertext && m_object_id != Guid.Empty && m_doc != null);
      if (show_user_text)
      {
        RhinoObject obj = m_doc.Objects.Find(m_object_id);
        show_user_text = (obj != null);
        if (obj != null)
        {
          m_list_usertext.Items.Clear();
          NameValueCollection collection = obj.Attributes.GetUserStrings();
          for (int i = 0; i < collection.Count; i++)
          {
            // Keys[i] and the indexer [i] refer to the same entry, so each row is one key with its
            // value.
            string[] strings = new [] { collection.Keys[i], collection[i] };
            m_list_usertext.Items.Add(new ListViewItem(strings));
          }
        }
      }
      m_list_usertext.Visible = show_user_text;
      m_button_addusertext.Visible = show_user_text;
    }

    /// <summary>
    /// Handles the five fields that need no argument and previews each one's current value. "####"
    /// is the placeholder when the document has no value. For any other type the panel is hidden
    /// and the result label is left as it was.
    /// </summary>
    void SetupSimplePanelHelper(TextFieldType t)
    {
      bool show_panel = (t == TextFieldType.modelunits
                     || t == TextFieldType.notes
                     || t == TextFieldType.numpages
                     || t == TextFieldType.pagename
                     || t == TextFieldType.pagenumber
                        );
      m_panel_simple.Visible = show_panel;

      switch (t)
      {
        case TextFieldType.modelunits:
          if (m_doc != null)
            m_label_evaluate_result.Text = m_doc.GetUnitSystemName(true, false, false, false);
          break;
        case TextFieldType.notes:
          if (m_doc != null)
          {
            string notes = m_doc.Notes;
            m_label_evaluate_result.Text = String.IsNullOrEmpty(notes) ? "####" : notes;
          }
          break;
        case TextFieldType.numpages:
          if (m_doc != null)
          {
            RhinoView[] views = m_doc.Views.GetPageViews();
            // A null array from GetPageViews counts as zero pages.
            int count = (views == null ? 0 : views.Length);
            m_label_evaluate_result.Text = count.ToString();
          }
          break;
        case TextFieldType.pagename:
          if (m_doc != null)
          {
            // The page name comes only from the active view and only when it is a page view;
            // otherwise the placeholder is shown.
            RhinoPageView pv = m_doc.Views.ActiveView as RhinoPageView;
            m_label_evaluate_result.Text = (pv == null ? "####" : pv.MainViewport.Name);
          }
          break;
        case TextFieldType.pagenumber:
          if (m_doc != null)
          {
            RhinoPageView pv = m_doc.Views.ActiveView as RhinoPageView;
            m_label_evaluate_result.Text = (pv == null ? "####" : "" + pv.PageNumber);
          }
          break;
      }
    }

    /// <summary>
    /// Refreshes the filename preview in label4 on every call, even while the panel is hidden. The
    /// full-path box chooses Path or Name. When the extension box is unchecked, a trailing ".3dm"
    /// is removed in any letter case, so "Part.3DM" becomes "Part".
    /// </summary>
    void SetupFilenamePanelHelper(TextFieldType t)
    {
      bool show_panel = (t == TextFieldType.filename);
      m_panel_filename.Visible = show_panel;
      if (m_doc != null)
      {
        string old_extension = ".3dm";
        string filename = m_chk_fullpath.Checked ? m_doc.Path : m_doc.Name;
        if (!m_chk_fileextension.Checked && filename != null && filename.EndsWith(old_extension, StringComparison.OrdinalIgnoreCase))
          filename = filename.Substring(0, filename.Length - old_extension.Length);
        label4.Text = String.IsNullOrEmpty(filename) ? "####" : filename;
      }
    }

    /// <summary>
    /// Uses the current time, or for datemodified the document's last-edit time unless it is
    /// DateTime.MinValue. The list of sample formats is rebuilt on each call, which also clears any
    /// earlier selection. Picking a sample copies its pattern into m_text_dateformats, and OK reads
    /// that text box, so the user can also type a pattern directly.
    /// </summary>
    void SetupDatePanelHelper(TextFieldType t)
    {
      bool show_panel = (t == TextFieldType.date || t == TextFieldType.datemodified);
      m_panel_date.Visible = show_panel;
      if( show_panel )
      {
        DateTime dt = DateTime.Now;
        if( t==TextFieldType.datemodified && m_doc!=null)
        {
          DateTime dtLastEdit = m_doc.DateLastEdited;
          if (dtLastEdit != DateTime.MinValue)
            dt = dtLastEdit;
        }

        m_list_dateformats.Items.Clear();
        m_list_dateformats.Items.Add(new DateFormat("M/d/yyyy", dt));
        m_list_dateformats.Items.Add(new DateFormat("dddd, MMMM dd, yyyy", dt));
        m_list_dateformats.Items.Add(new DateFormat("MMMM d, yyyy", dt));
        m_list_dateformats.Items.Add(new DateFormat("M/d/yy", dt));
        m_list_dateformats.Items.Add(new DateFormat("yyyy-MM-dd", dt));
        m_list_dateformats.Items.Add(new DateFormat("d-MMM-yy", dt));
        m_list_dateformats.Items.Add(new DateFormat("M.d.yyyy", dt));
        m_list_dateformats.Items.Add(new DateFormat("MMM. d, yy", dt));
        m_list_dateformats.Items.Add(new DateFormat("d MMMM yyyy", dt));
        m_list_dateformats.Items.Add(new DateFormat("MMMM yy", dt));
        m_list_dateformats.Items.Add(new DateFormat("MMM-yy", dt));
        m_list_dateformats.Items.Add(new DateFormat("M/d/yyyy h:mm", dt));
        m_list_dateformats.Items.Add(new DateFormat("M/d/yyyy h:mm:ss", dt));
        m_list_dateformats.Items.Add(new DateFormat("h:mm", dt));
        m_list_dateformats.Items.Add(new DateFormat("h:mm:ss", dt));
        m_list_dateformats.Items.Add(new DateFormat("HH:mm", dt));
        m_list_dateformats.Items.Add(new DateFormat("HH:mm:ss", dt));
      }
    }

    /// <summary>
    /// Rebuilds the key/value list of document strings by index every time the panel is shown, so
    /// entries just added appear.
    /// </summary>
    void SetupDocTextPanelHelper(TextFieldType t)
    {
      bool show_panel = (t == TextFieldType.documenttext);
      m_panel_doctext.Visible = show_panel;
      if (show_panel)
      {
        m_list_doctext.Items.Clear();
        if (m_doc != null && m_doc.Strings.Count > 0)
        {
          int count = m_doc.Strings.Count;
          for (int i = 0; i < count; i++)
          {
            string key = m_doc.Strings.GetKey(i);
            string value = m_doc.Strings.GetValue(i);
            ListViewItem item = new ListViewItem(new[] { key, value });
            m_list_doctext.Items.Add(item);
          }
        }
      }
    }

    /// <summary>
    /// The combo is filled only once, while it is empty, with the non-empty names of block
    /// definitions that InUse(0) reports. After that the instance count is worked out again from
    /// the combo text on each call. An unknown name leaves the previous count label unchanged.
    /// </summary>
    void SetupCountPanelHelper(TextFieldType t)
    {
      bool show_panel = (t == TextFieldType.blockinstancecount);
      m_panel_count.Visible = show_panel;
      if (show_panel)
      {
        if (m_doc != null && m_combo_names.Items.Count == 0)
        {
          InstanceDefinition[] idefs = m_doc.InstanceDefinitions.GetList(true);
          for (int i = 0; i < idefs.Length; i++)
          {
            if (idefs[i].InUse(0))
            {
              string name = idefs[i].Name;
              if (!String.IsNullOrEmpty(name))
                m_combo_names.Items.Add(name);
            }
          }
        }

        if (m_doc != null && !String.IsNullOrEmpty(m_combo_names.Text))
        {
          InstanceDefinition idef = m_doc.InstanceDefinitions.Find(m_combo_names.Text, true);
          if (idef != null)
          {
            InstanceObject[] references = idef.GetReferences(0);
            int count = references.Length;
            m_panelcount_eval_result.Text = "" + count;
          }
        }
      }
    }

    /// <summary>
    /// Selecting the first entry raises SelectedValueChanged, and that first selection change is
    /// what makes the initial panel setup happen.
    /// </summary>
    void OnFirstShown(object sender, EventArgs e)
    {
      m_listbox_fields.SelectedIndex = 0;
    }

    /// <summary>
    /// Setting the id also updates the status label: Guid.Empty shows "No object selected", and any
    /// other value shows the id.
    /// </summary>
    Guid SelectedObjectId
    {
      get
      {
        return m_object_id;
      }

      set
      {
        m_object_id = value;
        if (Guid.Empty == m_object_id)
        {
          m_selected_object_label.Text = Rhino.UI.Localization.LocalizeString("No object selected", 357);
        }
        else
        {
          m_selected_object_label.Text = Rhino.UI.Localization.LocalizeString("Id = ", 358) + m_object_id.ToString();
        }
      }
    }

    /// <summary>
    /// Hands PushPickButton the pick routine that matches the selected field type. The call after
    /// it clears the document selection and redraws, so no picked object is left selected.
    /// </summary>
    void OnClickSelectObject(object sender, EventArgs e)
    {
      TextFieldData tfd = m_listbox_fields.SelectedItem as TextFieldData;
      if (tfd != null)
      {
        TextFieldType t = tfd.Style;
        if (t == TextFieldType.area)
          RhinoWindows.Forms.FormUtilities.PushPickButton(this, GetObjectForArea);
        else if (t == TextFieldType.curvelength)
          RhinoWindows.Forms.FormUtilities.PushPickButton(this, GetObjectForCurveLength);
        else if (t == TextFieldType.usertext)
          RhinoWindows.Forms.FormUtilities.PushPickButton(this, GetObjectForUserText);
        else if (t == TextFieldType.objectname)
          RhinoWindows.Forms.FormUtilities.PushPickButton(this, GetObjectForName);

        if (m_doc != null)
        {
          m_doc.Objects.UnselectAll();
          m_doc.Views.Redraw();
        }
      }
    }

    /// <summary>
    /// Pre-selection is turned off, so only an object picked at this prompt is used. Curves must
    /// also pass the closed-curve attribute filter. The id is stored only when the command result
    /// is Success and an ObjRef comes back; otherwise the earlier id is kept.
    /// </summary>
    void GetObjectForArea(object sender, EventArgs e)
    {
      using (GetObject go = new GetObject())
      {
        go.SetCommandPrompt(Rhino.UI.Localization.LocalizeString("Select closed curve, hatch, surface, or mesh", 359));
        go.AcceptNothing(true);
        go.InactiveDetailPickEnabled = true;
        go.SubObjectSelect = false;
        go.GeometryFilter = ObjectType.Curve | ObjectType.Brep | ObjectType.Surface | ObjectType.Mesh | ObjectType.Hatch;
        go.GeometryAttributeFilter = GeometryAttributeFilter.ClosedCurve;
        go.DisablePreSelect();
        go.Get();
        if (go.CommandResult() == Rhino.Commands.Result.Success)
        {
          ObjRef objref = go.Object(0);
          if (objref != null)
          {
            SelectedObjectId = objref.ObjectId;
            objref.Dispose();
          }
        }
      }
    }

    /// <summary>
    /// Same pick pattern as for area, but limited to curves of any kind, open or closed.
    /// </summary>
    void GetObjectForCurveLength(object sender, EventArgs e)
    {
      using (GetObject go = new GetObject())
      {
        go.SetCommandPrompt(Rhino.UI.Localization.LocalizeString("Select curve", 360));
        go.AcceptNothing(true);
        go.InactiveDetailPickEnabled = true;
        go.SubObjectSelect = false;
        go.GeometryFilter = ObjectType.Curve;
        go.DisablePreSelect();
        go.Get();
        if (go.CommandResult() == Rhino.Commands.Result.Success)
        {
          ObjRef objref = go.Object(0);
          if (objref != null)
          {
            SelectedObjectId = objref.ObjectId;
            objref.Dispose();
          }
        }
      }
    }

    /// <summary>
    /// Same pick pattern with no geometry filter, so any object kind can be picked for its name.
    /// </summary>
    void GetObjectForName(object sender, EventArgs e)
    {
      using (GetObject go = new GetObject())
      {
        go.SetCommandPrompt(Rhino.UI.Localization.LocalizeString("Select object", 384));
        go.AcceptNothing(true);
        go.InactiveDetailPickEnabled = true;
        go.SubObjectSelect = false;
        go.DisablePreSelect();
        go.Get();
        if (go.CommandResult() == Rhino.Commands.Result.Success)
        {
          ObjRef objref = go.Object(0);
          if (objref != null)
          {
            SelectedObjectId = objref.ObjectId;
            objref.Dispose();
          }
        }
      }
    }


    /// <summary>
    /// After the new id is stored, the select-object helper runs with resetId false. This refreshes
    /// the user-text list for the new object without clearing the id that was just set.
    /// </summary>
    void GetObjectForUserText(object sender, EventArgs e)
    {
      using (GetObject go = new GetObject())
      {
        go.SetCommandPrompt(Rhino.UI.Localization.LocalizeString("Select object", 361));
        go.AcceptNothing(true);
        go.InactiveDetailPickEnabled = true;
        go.DisablePreSelect();
        go.Get();
        if (go.CommandResult() == Rhino.Commands.Result.Success)
        {
          ObjRef objref = go.Object(0);
          if (objref != null)
          {
            SelectedObjectId = objref.ObjectId;
            SetupSelectObjectPanelHelper(TextFieldType.usertext, false);
            objref.Dispose();
          }
        }
      }
    }

    /// <summary>
    /// Copies the chosen sample's pattern into the text box, which is the value OK actually uses.
    /// </summary>
    void OnSelectedDateChanged(object sender, EventArgs e)
    {
      DateFormat df = m_list_dateformats.SelectedItem as DateFormat;
      if (df != null)
        m_text_dateformats.Text = df.Format;
    }

    /// <summary>
    /// The key/value dialog is placed with its bottom edge at the top-left corner of
    /// m_button_addusertext. An accepted pair is stored in the document strings, and the list is
    /// rebuilt to show it.
    /// </summary>
    void OnAddDocumentText(object sender, EventArgs e)
    {
      AddDocumentTextForm form = new AddDocumentTextForm();
      form.StartPosition = FormStartPosition.Manual;
      Point location = new Point(0, 0);
      location = m_button_addusertext.PointToScreen(location);
      form.Location = new Point(location.X, location.Y - form.Height);
      string key, value;
      if (form.ShowDialog(this) == DialogResult.OK && form.GetKeyValue(out key, out value) && m_doc != null)
      {
        m_doc.Strings.SetString(key, value);
        SetupDocTextPanelHelper(TextFieldType.documenttext);
      }
    }

    /// <summary>
    /// Writes the pair onto the picked object's attributes. CommitChanges pushes the changed
    /// attributes back to the document, and then the list is refreshed. Nothing happens if the
    /// object can no longer be found.
    /// </summary>
    void OnAddUserText(object sender, EventArgs e)
    {
      AddDocumentTextForm form = new AddDocumentTextForm();
      form.Text = Rhino.UI.Localization.LocalizeString("Add User Text", 362);
      form.StartPosition = FormStartPosition.Manual;
      Point location = new Point(0, 0);
      location = m_button_addusertext.PointToScreen(location);
      form.Location = new Point(location.X, location.Y - form.Height);
      string key, value;
      if (form.ShowDialog(this) == DialogResult.OK && form.GetKeyValue(out key, out value) && m_doc != null)
      {
        RhinoObject obj = m_doc.Objects.Find(m_object_id);
        if( obj!=null )
        {
          obj.Attributes.SetUserString(key, value);
          obj.CommitChanges();
          SetupSelectObjectPanelHelper(TextFieldType.usertext, false);
        }
      }
    }

    /// <summary>
    /// Filled once in the constructor; its order matches the list box order.
    /// </summary>
    readonly List<TextFieldData> m_fields = new List<TextFieldData>();

    /// <summary>
    /// Null unless OK produced an expression; GetTextField reads it only after an OK result.
    /// </summary>
    public string TextFieldString
    {
      get { return m_textfield_string; }
    }
    #endregion

    /// <summary>
    /// Builds the expression from the enum member name, so an area field on a picked object gives
    /// %&lt;area("&lt;guid&gt;")&gt;%. A return after a validation message keeps the dialog open.
    /// For documenttext and usertext, a break with no single row selected leaves the string as it
    /// was.
    /// </summary>
    private void OnClickOK(object sender, EventArgs e)
    {
      TextFieldData tfd = m_listbox_fields.SelectedItem as TextFieldData;
      if (tfd != null)
      {
        switch (tfd.Style)
        {
          case TextFieldType.area:
          case TextFieldType.curvelength:
          case TextFieldType.objectname:
            if (m_object_id == Guid.Empty)
            {
              m_selected_object_label.Text = Rhino.UI.Localization.LocalizeString("Must select an object first", 363);
              return;
            }
            m_textfield_string = "%<" + tfd.Style + "(\"" + m_object_id + "\")>%";
            break;
          case TextFieldType.blockinstancecount:
            if (String.IsNullOrEmpty(m_combo_names.Text))
            {
              m_panelcount_eval_result.Text = Rhino.UI.Localization.LocalizeString("Must specify a block name first", 364);
              return;
            }
            m_textfield_string = "%<" + tfd.Style + "(\"" + m_combo_names.Text + "\")>%";
            break;
          case TextFieldType.date:
          case TextFieldType.datemodified:
          {
            // The pattern is trimmed, and an empty one gives the form without an argument, for
            // example %<date>%.
            string df = m_text_dateformats.Text.Trim();
            if (String.IsNullOrEmpty(df))
              m_textfield_string = "%<" + tfd.Style + ">%";
            else
              m_textfield_string = "%<" + tfd.Style + "(\"" + df + "\")>%";
            break;
          }
          case TextFieldType.documenttext:
          {
            ListView.SelectedListViewItemCollection selected = m_list_doctext.SelectedItems;
            if (selected.Count != 1)
              break;
            string key = selected[0].Text;
            if (String.IsNullOrEmpty(key))
              break;
            m_textfield_string = "%<" + tfd.Style + "(\"" + key + "\")>%"; 
          }
            break;
          case TextFieldType.filename:
          {
            if (m_chk_fileextension.Checked && m_chk_fullpath.Checked)
              m_textfield_string = "%<" + tfd.Style + ">%";
            else
            {
              // Bit 1 means name only, bit 2 means no extension. Full path unchecked with the
              // extension kept gives "1", full path kept with the extension dropped gives "2", and
              // both unchecked gives "3". Both checked uses the form without an argument.
              int flags = 0;
              if (!m_chk_fullpath.Checked)
                flags = 1;
              if (!m_chk_fileextension.Checked)
                flags += 2;
              m_textfield_string = string.Format("%<{0}(\"{1}\")>%", tfd.Style, flags);
            }
            break;
          }
          case TextFieldType.modelunits:
          case TextFieldType.notes:
          case TextFieldType.numpages:
          case TextFieldType.pagename:
          case TextFieldType.pagenumber:
            m_textfield_string = "%<" + tfd.Style + ">%";
            break;
          case TextFieldType.usertext:
            if (m_object_id == Guid.Empty)
            {
              m_selected_object_label.Text = Rhino.UI.Localization.LocalizeString("Must select an object first", 365);
              return;
            }
            ListView.SelectedListViewItemCollection selectedItems = m_list_usertext.SelectedItems;
            if (selectedItems.Count == 1)
            {
              // The key is read from the first column of the selected user-text row.
              string key = selectedItems[0].SubItems[0].Text;
              if (!String.IsNullOrEmpty(key))
                m_textfield_string = "%<" + tfd.Style + "(\"" + m_object_id + "\",\"" + key + "\")>%";
            }
            break;
        }
      }

      // Closing with OK depends only on whether a string exists, so an empty result keeps the
      // dialog open.
      if (!String.IsNullOrEmpty(m_textfield_string))
      {
        this.DialogResult = DialogResult.OK;
        Close();
      }
    }

    /// <summary>
    /// A double-click acts as OK, but only while a list item is selected.
    /// </summary>
    void OnDoubleClick(object sender, MouseEventArgs e)
    {
      if (m_listbox_fields.SelectedIndex >= 0)
        OnClickOK(sender, e);
    }

    /// <summary>
    /// Both checkboxes share this handler, and it recomputes the filename preview from their
    /// current states.
    /// </summary>
    void OnCheckChanged(object sender, EventArgs e)
    {
      SetupFilenamePanelHelper(TextFieldType.filename);
    }

    /// <summary>
    /// Runs on both a combo selection and typing, so the count follows free-typed block names too.
    /// </summary>
    void OnComboCountChanged(object sender, EventArgs e)
    {
      SetupCountPanelHelper(TextFieldType.blockinstancecount);
    }

    /// <summary>
    /// The dialog is placed only when both coordinates are positive, and it is centred vertically
    /// on location.Y: a 400-pixel-high form at Y=500 gets its top at 300. A null parent shows it
    /// without an owner. Any result other than OK returns an empty string.
    /// </summary>
    public static string GetTextField(Point location, IWin32Window parent)
    {
      TextFieldForm form = new TextFieldForm();
      string rc = string.Empty;
      if (location.X > 0 && location.Y > 0)
      {
        form.StartPosition = FormStartPosition.Manual;
        Size s = form.Size;
        form.Location = new Point(location.X, location.Y - s.Height / 2);
      }
      DialogResult result = parent == null ? form.ShowDialog() : form.ShowDialog(parent);
      if (DialogResult.OK == result)
        rc = form.TextFieldString;
      return rc;
    }

    /// <summary>
    /// Designer layout. The list box items loaded here from resources are replaced in the
    /// constructor. Both filename checkboxes start checked, so the default filename field has no
    /// argument. Enter triggers OnClickOK through AcceptButton, and the cancel button closes the
    /// form with DialogResult.Cancel.
    /// </summary>
    private void InitializeComponent()
    {
      System.Windows.Forms.Label label3;
      System.Windows.Forms.Label label2;
      System.Windows.Forms.GroupBox groupBox1;
      System.Windows.Forms.Button button1;
      System.Windows.Forms.Label label1;
      System.Windows.Forms.Label label5;
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextFieldForm));
      this.m_description_contents = new System.Windows.Forms.Label();
      this.m_listbox_fields = new System.Windows.Forms.ListBox();
      this.m_button_ok = new System.Windows.Forms.Button();
      this.m_button_cancel = new System.Windows.Forms.Button();
      this.m_select_object_button = new System.Windows.Forms.Button();
      this.m_selected_object_label = new System.Windows.Forms.Label();
      this.m_panel_select_object = new System.Windows.Forms.Panel();
      this.m_button_addusertext = new System.Windows.Forms.Button();
      this.m_list_usertext = new System.Windows.Forms.ListView();
      this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
      this.m_panel_date = new System.Windows.Forms.Panel();
      this.m_text_dateformats = new System.Windows.Forms.TextBox();
      this.m_list_dateformats = new System.Windows.Forms.ListBox();
      this.m_panel_simple = new System.Windows.Forms.Panel();
      this.m_label_evaluate_result = new System.Windows.Forms.Label();
      this.m_panel_doctext = new System.Windows.Forms.Panel();
      this.m_list_doctext = new System.Windows.Forms.ListView();
      this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
      this.m_panel_filename = new System.Windows.Forms.Panel();
      this.m_chk_fileextension = new System.Windows.Forms.CheckBox();
      this.m_chk_fullpath = new System.Windows.Forms.CheckBox();
      this.label4 = new System.Windows.Forms.Label();
      this.m_panel_count = new System.Windows.Forms.Panel();
      this.m_combo_names = new System.Windows.Forms.ComboBox();
      this.label7 = new System.Windows.Forms.Label();
      this.m_panelcount_eval_result = new System.Windows.Forms.Label();
      label3 = new System.Windows.Forms.Label();
      label2 = new System.Windows.Forms.Label();
      groupBox1 = new System.Windows.Forms.GroupBox();
      button1 = new System.Windows.Forms.Button();
      label1 = new System.Windows.Forms.Label();
      label5 = new System.Windows.Forms.Label();
      groupBox1.SuspendLayout();
      this.m_panel_select_object.SuspendLayout();
      this.m_panel_date.SuspendLayout();
      this.m_panel_simple.SuspendLayout();
      this.m_panel_doctext.SuspendLayout();
      this.m_panel_filename.SuspendLayout();
      this.m_panel_count.SuspendLayout();
      this.SuspendLayout();
      // 
      // label3
      // 
      resources.ApplyResources(label3, "label3");
      label3.Name = "label3";
      // 
      // label2
      // 
      resources.ApplyResources(label2, "label2");
      label2.Name = "label2";
      // 
      // groupBox1
      // 
      groupBox1.Controls.Add(this.m_description_contents);
      resources.ApplyResources(groupBox1, "groupBox1");
      groupBox1.Name = "groupBox1";
      groupBox1.TabStop = false;
      // 
      // m_description_contents
      // 
      resources.ApplyResources(this.m_description_contents, "m_description_contents");
      this.m_description_contents.Name = "m_description_contents";
      // 
      // button1
      // 
      resources.ApplyResources(button1, "button1");
      button1.Name = "button1";
      button1.UseVisualStyleBackColor = true;
      button1.Click += new System.EventHandler(this.OnAddDocumentText);
      // 
      // label1
      // 
      resources.ApplyResources(label1, "label1");
      label1.Name = "label1";
      // 
      // label5
      // 
      resources.ApplyResources(label5, "label5");
      label5.Name = "label5";
      // 
      // m_listbox_fields
      // 
      this.m_listbox_fields.FormattingEnabled = true;
      this.m_listbox_fields.Items.AddRange(new object[] {
            resources.GetString("m_listbox_fields.Items"),
            resources.GetString("m_listbox_fields.Items1"),
            resources.GetString("m_listbox_fields.Items2"),
            resources.GetString("m_listbox_fields.Items3"),
            resources.GetString("m_listbox_fields.Items4"),
            resources.GetString("m_listbox_fields.Items5"),
            resources.GetString("m_listbox_fields.Items6"),
            resources.GetString("m_listbox_fields.Items7"),
            resources.GetString("m_listbox_fields.Items8"),
            resources.GetString("m_listbox_fields.Items9"),
            resources.GetString("m_listbox_fields.Items10"),
            resources.GetString("m_listbox_fields.Items11"),
            resources.GetString("m_listbox_fields.Items12"),
            resources.GetString("m_listbox_fields.Items13")});
      resources.ApplyResources(this.m_listbox_fields, "m_listbox_fields");
      this.m_listbox_fields.Name = "m_listbox_fields";
      this.m_listbox_fields.SelectedValueChanged += new System.EventHandler(this.OnSelectedFieldChanged);
      this.m_listbox_fields.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnDoubleClick);
      // 
      // m_button_ok
      // 
      resources.ApplyResources(this.m_button_ok, "m_button_ok");
      this.m_button_ok.Name = "m_button_ok";
      this.m_button_ok.UseVisualStyleBackColor = true;
      this.m_button_ok.Click += new System.EventHandler(this.OnClickOK);
      // 
      // m_button_cancel
      // 
      this.m_button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      resources.ApplyResources(this.m_button_cancel, "m_button_cancel");
      this.m_button_cancel.Name = "m_button_cancel";
      this.m_button_cancel.UseVisualStyleBackColor = true;
      // 
      // m_select_object_button
      // 
      resources.ApplyResources(this.m_select_object_button, "m_select_object_button");
      this.m_select_object_button.Name = "m_select_object_button";
      this.m_select_object_button.UseVisualStyleBackColor = true;
      this.m_select_object_button.Click += new System.EventHandler(this.OnClickSelectObject);
      // 
      // m_selected_object_label
      // 
      resources.ApplyResources(this.m_selected_object_label, "m_selected_object_label");
      this.m_selected_object_label.Name = "m_selected_object_label";
      // 
      // m_panel_select_object
      // 
      this.m_panel_select_object.Controls.Add(this.m_button_addusertext);
      this.m_panel_select_object.Controls.Add(this.m_list_usertext);
      this.m_panel_select_object.Controls.Add(this.m_select_object_button);
      this.m_panel_select_object.Controls.Add(this.m_selected_object_label);
      resources.ApplyResources(this.m_panel_select_object, "m_panel_select_object");
      this.m_panel_select_object.Name = "m_panel_select_object";
      // 
      // m_button_addusertext
      // 
      resources.ApplyResources(this.m_button_addusertext, "m_button_addusertext");
      this.m_button_addusertext.Name = "m_button_addusertext";
      this.m_button_addusertext.UseVisualStyleBackColor = true;
      this.m_button_addusertext.Click += new System.EventHandler(this.OnAddUserText);
      // 
      // m_list_usertext
      // 
      this.m_list_usertext.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
      this.m_list_usertext.FullRowSelect = true;
      this.m_list_usertext.GridLines = true;
      resources.ApplyResources(this.m_list_usertext, "m_list_usertext");
      this.m_list_usertext.MultiSelect = false;
      this.m_list_usertext.Name = "m_list_usertext";
      this.m_list_usertext.UseCompatibleStateImageBehavior = false;
      this.m_list_usertext.View = System.Windows.Forms.View.Details;
      // 
      // columnHeader3
      // 
      resources.ApplyResources(this.columnHeader3, "columnHeader3");
      // 
      // columnHeader4
      // 
      resources.ApplyResources(this.columnHeader4, "columnHeader4");
      // 
      // m_panel_date
      // 
      this.m_panel_date.Controls.Add(this.m_text_dateformats);
      this.m_panel_date.Controls.Add(this.m_list_dateformats);
      this.m_panel_date.Controls.Add(label2);
      resources.ApplyResources(this.m_panel_date, "m_panel_date");
      this.m_panel_date.Name = "m_panel_date";
      // 
      // m_text_dateformats
      // 
      resources.ApplyResources(this.m_text_dateformats, "m_text_dateformats");
      this.m_text_dateformats.Name = "m_text_dateformats";
      // 
      // m_list_dateformats
      // 
      this.m_list_dateformats.FormattingEnabled = true;
      resources.ApplyResources(this.m_list_dateformats, "m_list_dateformats");
      this.m_list_dateformats.Name = "m_list_dateformats";
      this.m_list_dateformats.SelectedIndexChanged += new System.EventHandler(this.OnSelectedDateChanged);
      // 
      // m_panel_simple
      // 
      this.m_panel_simple.Controls.Add(label3);
      this.m_panel_simple.Controls.Add(this.m_label_evaluate_result);
      resources.ApplyResources(this.m_panel_simple, "m_panel_simple");
      this.m_panel_simple.Name = "m_panel_simple";
      // 
      // m_label_evaluate_result
      // 
      resources.ApplyResources(this.m_label_evaluate_result, "m_label_evaluate_result");
      this.m_label_evaluate_result.Name = "m_label_evaluate_result";
      // 
      // m_panel_doctext
      // 
      this.m_panel_doctext.Controls.Add(button1);
      this.m_panel_doctext.Controls.Add(this.m_list_doctext);
      resources.ApplyResources(this.m_panel_doctext, "m_panel_doctext");
      this.m_panel_doctext.Name = "m_panel_doctext";
      // 
      // m_list_doctext
      // 
      this.m_list_doctext.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
      this.m_list_doctext.FullRowSelect = true;
      this.m_list_doctext.GridLines = true;
      resources.ApplyResources(this.m_list_doctext, "m_list_doctext");
      this.m_list_doctext.MultiSelect = false;
      this.m_list_doctext.Name = "m_list_doctext";
      this.m_list_doctext.UseCompatibleStateImageBehavior = false;
      this.m_list_doctext.View = System.Windows.Forms.View.Details;
      // 
      // columnHeader1
      // 
      resources.ApplyResources(this.columnHeader1, "columnHeader1");
      // 
      // columnHeader2
      // 
      resources.ApplyResources(this.columnHeader2, "columnHeader2");
      // 
      // m_panel_filename
      // 
      this.m_panel_filename.Controls.Add(this.m_chk_fileextension);
      this.m_panel_filename.Controls.Add(this.m_chk_fullpath);
      this.m_panel_filename.Controls.Add(label1);
      this.m_panel_filename.Controls.Add(this.label4);
      resources.ApplyResources(this.m_panel_filename, "m_panel_filename");
      this.m_panel_filename.Name = "m_panel_filename";
      // 
      // m_chk_fileextension
      // 
      resources.ApplyResources(this.m_chk_fileextension, "m_chk_fileextension");
      this.m_chk_fileextension.Checked = true;
      this.m_chk_fileextension.CheckState = System.Windows.Forms.CheckState.Checked;
      this.m_chk_fileextension.Name = "m_chk_fileextension";
      this.m_chk_fileextension.UseVisualStyleBackColor = true;
      this.m_chk_fileextension.CheckedChanged += new System.EventHandler(this.OnCheckChanged);
      // 
      // m_chk_fullpath
      // 
      resources.ApplyResources(this.m_chk_fullpath, "m_chk_fullpath");
      this.m_chk_fullpath.Checked = true;
      this.m_chk_fullpath.CheckState = System.Windows.Forms.CheckState.Checked;
      this.m_chk_fullpath.Name = "m_chk_fullpath";
      this.m_chk_fullpath.UseVisualStyleBackColor = true;
      this.m_chk_fullpath.CheckedChanged += new System.EventHandler(this.OnCheckChanged);
      // 
      // label4
      // 
      resources.ApplyResources(this.label4, "label4");
      this.label4.Name = "label4";
      // 
      // m_panel_count
      // 
      this.m_panel_count.Controls.Add(this.m_combo_names);
      this.m_panel_count.Controls.Add(this.label7);
      this.m_panel_count.Controls.Add(label5);
      this.m_panel_count.Controls.Add(this.m_panelcount_eval_result);
      resources.ApplyResources(this.m_panel_count, "m_panel_count");
      this.m_panel_count.Name = "m_panel_count";
      // 
      // m_combo_names
      // 
      this.m_combo_names.FormattingEnabled = true;
      resources.ApplyResources(this.m_combo_names, "m_combo_names");
      this.m_combo_names.Name = "m_combo_names";
      this.m_combo_names.SelectedIndexChanged += new System.EventHandler(this.OnComboCountChanged);
      this.m_combo_names.TextUpdate += new System.EventHandler(this.OnComboCountChanged);
      // 
      // label7
      // 
      resources.ApplyResources(this.label7, "label7");
      this.label7.Name = "label7";
      // 
      // m_panelcount_eval_result
      // 
      resources.ApplyResources(this.m_panelcount_eval_result, "m_panelcount_eval_result");
      this.m_panelcount_eval_result.Name = "m_panelcount_eval_result";
      // 
      // TextFieldForm
      // 
      this.AcceptButton = this.m_button_ok;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.m_button_cancel;
      this.Controls.Add(groupBox1);
      this.Controls.Add(this.m_panel_count);
      this.Controls.Add(this.m_panel_filename);
      this.Controls.Add(this.m_panel_select_object);
      this.Controls.Add(this.m_panel_simple);
      this.Controls.Add(this.m_panel_doctext);
      this.Controls.Add(this.m_panel_date);
      this.Controls.Add(this.m_button_cancel);
      this.Controls.Add(this.m_button_ok);
      this.Controls.Add(this.m_listbox_fields);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Name = "TextFieldForm";
      this.Shown += new System.EventHandler(this.OnFirstShown);
      groupBox1.ResumeLayout(false);
      this.m_panel_select_object.ResumeLayout(false);
      this.m_panel_select_object.PerformLayout();
      this.m_panel_date.ResumeLayout(false);
      this.m_panel_date.PerformLayout();
      this.m_panel_simple.ResumeLayout(false);
      this.m_panel_simple.PerformLayout();
      this.m_panel_doctext.ResumeLayout(false);
      this.m_panel_filename.ResumeLayout(false);
      this.m_panel_filename.PerformLayout();
      this.m_panel_count.ResumeLayout(false);
      this.m_panel_count.PerformLayout();
      this.ResumeLayout(false);
    }

    /// <summary>
    /// Guid.Empty means no object is picked. OK refuses the object-based fields until this is set.
    /// </summary>
    private Guid m_object_id = Guid.Empty;
    /// <summary>
    /// Disposes the components container when disposing is true, and always calls the base class.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
          components.Dispose();
      }
      base.Dispose(disposing);
    }

    private System.Windows.Forms.Button m_button_ok;
    private System.Windows.Forms.Button m_button_cancel;
    private System.Windows.Forms.Label m_description_contents;
    private System.Windows.Forms.Button m_select_object_button;
    private System.Windows.Forms.Label m_selected_object_label;
    private System.Windows.Forms.Panel m_panel_select_object;
    private System.Windows.Forms.Panel m_panel_date;
    private System.Windows.Forms.ListBox m_list_dateformats;
    /// <summary>
    /// Holds the date pattern that OK inserts; the user can fill it from the list or type it.
    /// </summary>
    private System.Windows.Forms.TextBox m_text_dateformats;
    private System.Windows.Forms.Panel m_panel_simple;
    private System.Windows.Forms.Label m_label_evaluate_result;
    private System.Windows.Forms.Panel m_panel_doctext;
    private System.Windows.Forms.ListView m_list_doctext;
    private System.Windows.Forms.ColumnHeader columnHeader1;
    private System.Windows.Forms.ColumnHeader columnHeader2;
    private System.Windows.Forms.Button m_button_addusertext;
    private System.Windows.Forms.ListView m_list_usertext;
    private System.Windows.Forms.ColumnHeader columnHeader3;
    private System.Windows.Forms.ColumnHeader columnHeader4;
    private System.Windows.Forms.Panel m_panel_filename;
    private System.Windows.Forms.CheckBox m_chk_fullpath;
    /// <summary>
    /// Shows the filename preview built by SetupFilenamePanelHelper.
    /// </summary>
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.CheckBox m_chk_fileextension;
    private System.Windows.Forms.Panel m_panel_count;
    private System.Windows.Forms.Label label7;
    /// <summary>
    /// Shows the instance count, or the message that asks for a block name.
    /// </summary>
    private System.Windows.Forms.Label m_panelcount_eval_result;
    /// <summary>
    /// Its text is the block name used both for the count preview and for the blockinstancecount
    /// expression.
    /// </summary>
    private System.Windows.Forms.ComboBox m_combo_names;
    private System.Windows.Forms.ListBox m_listbox_fields;
    private System.ComponentModel.IContainer components;
  }
}

#pragma warning restore 1591
