/*
 * Runs a modal dialog that edits the macro behind one menu item of an RUI file. The static Edit
 * method backs up the file's bitmaps, fills the form through InitializeEditor, shows it, and then
 * deletes the backup on OK or restores it otherwise. The form works on a clone of the selected
 * macro and on its own small, normal and large bitmaps. Picking another macro in the combo box
 * replaces the clone and the bitmaps. On OK, buttonOK_Click either points the item at the
 * unchanged macro, edits the macro in place, or adds a copy and repoints references to it, and
 * OnClosing uses m_bOkayToClose to keep the dialog open when that handler stops early.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Rhino;
using Rhino.Runtime;
using Rhino.UI;
using MIROZO.WinForms;

namespace RhinoXmlUiDotNet.Menu_Editor
{
	/// <summary>
	/// Created only through the static Edit method, because the constructor is private.
	/// </summary>
	sealed class MenuItemPropertiesForm : Form
	{
		#region _ctor
		private MenuItemPropertiesForm()
		{
			InitializeComponent();
			if (components == null)
				components = new System.ComponentModel.Container();
			m_InitializeFormOrUserControlComponent = new InitializeFormOrUserControlComponent(components, this);
			// The help component and the per-control topics below are tied to the components
			// container, so they are released with it in Dispose.
			m_HelpComponent = RhinoWindows.Forms.Help.HelpComponent.New(this, "IDH_MENU_ITEM_EDITOR", true, components);

			m_HelpComponent.AddHelpRequest(buttonBitmap,		"MENU_ITEM_EDITOR_BITMAP"); 
			m_HelpComponent.AddHelpRequest(linkLabelBitmap,		"MENU_ITEM_EDITOR_BITMAP");
			m_HelpComponent.AddHelpRequest(textBoxMenuText,		"MENU_ITEM_EDITOR_MENU_TEXT");
			m_HelpComponent.AddHelpRequest(textBoxHelpText,		"MENU_ITEM_EDITOR_HELP_TEXT");
			m_HelpComponent.AddHelpRequest(comboBoxMacro,		"MENU_ITEM_EDITOR_MACROS");
			m_HelpComponent.AddHelpRequest(textBoxScript,		"MENU_ITEM_EDITOR_SCRIPT");
		}
		private readonly InitializeFormOrUserControlComponent m_InitializeFormOrUserControlComponent;
		private readonly RhinoWindows.Forms.Help.HelpComponent m_HelpComponent;

		/// <summary>
		/// The working bitmaps are released whether or not disposing is true, and the macro clone
		/// and item references are dropped so the form holds nothing after it closes.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}

			DisposeOfBitmaps();
			m_Macro = null;
			m_EditMenuItem = null;

			base.Dispose(disposing);
		}

		/// <summary>
		/// Also clears m_bBitmapModified, so a bitmap edit made before the macro selection changed
		/// no longer counts as a change when OK is pressed.
		/// </summary>
		private void DisposeOfBitmaps()
		{
			if (m_BitmapS != null)
				m_BitmapS.Dispose();
			m_BitmapS = null;

			if (m_BitmapN != null)
				m_BitmapN.Dispose();
			m_BitmapN = null;

			if (m_BitmapL != null)
				m_BitmapL.Dispose();
			m_BitmapL = null;

			m_bBitmapModified = false;
		}
		#endregion _ctor

		#region members
		/// <summary>
		/// The item passed to Edit; buttonOK_Click writes the chosen macro ID, library ID and menu
		/// text back into it.
		/// </summary>
		private EditMenuItem m_EditMenuItem;
		/// <summary>
		/// False while InitializeEditor fills the controls, so the combo box handlers ignore
		/// changes made by code rather than by the user.
		/// </summary>
		private bool m_bOnChangeEnabled;
		private bool m_bBitmapModified;
		/// <summary>
		/// A clone of the selected macro, or null when none is selected; edits go into it until OK
		/// decides what to store.
		/// </summary>
		private Rhino.UI.Macro m_Macro;
		/// <summary>
		/// Working copies of the small, normal and large bitmaps; the form owns and disposes them.
		/// </summary>
		private Bitmap m_BitmapS, m_BitmapN, m_BitmapL;
		#endregion members

		#region Edit
		/// <summary>
		/// Throws when rui_file or item is null. Returns the dialog's result, or Abort when an
		/// exception was reported instead.
		/// </summary>
		internal static DialogResult Edit(IWin32Window owner, Rhino.UI.RuiFile rui_file, ref EditMenuItem item)
		{
			if (null == rui_file)
				throw new ArgumentNullException("rui_file");
			if (null == item)
				throw new ArgumentNullException("item");

			try
			{
				MenuItemPropertiesForm form = new MenuItemPropertiesForm();

				// make a backup copy of all the bitmaps so the form can change them " on the fly"
				// and if the user presses cancel then they will be restored
				rui_file.Bitmaps.MakeBackup();

				Cursor.Current = Cursors.WaitCursor;
				// Must run before ShowDialog so the controls and working bitmaps hold the item's
				// values when the dialog appears.
				form.InitializeEditor(rui_file, ref item);
				if (null == owner)
					owner = Rhino.RhinoApp.MainWindow();
				Cursor.Current = Cursors.Default;
				DialogResult result = form.ShowDialog(owner);
				if (DialogResult.OK == result)
				{
					rui_file.Bitmaps.DeleteBackup();
				}
				else
				{
					rui_file.Bitmaps.RestoreBackup();
				}

				form.Dispose();
				return result;
			}
			catch (System.Exception ex)
			{
				HostUtils.ExceptionReport(ex);
			}
			return DialogResult.Abort;
		}
		#endregion Edit

		#region InitializeEditor
		/// <summary>
		/// The macro is cloned so that typing in the form never touches the stored macro until OK
		/// runs.
		/// </summary>
		public void InitializeEditor(Rhino.UI.RuiFile rui_file, ref EditMenuItem item)
		{
			m_bOnChangeEnabled = false;

			m_EditMenuItem = item;
			m_Macro = null;
			Rhino.UI.Macro macro = item.Macro;
			if (null != macro)
				m_Macro = macro.Clone();

			this.textBoxMenuText.Text = item.RuiCreateMenu.m_sMenuString;
			this.textBoxHelpText.Text = (null == Macro ? string.Empty : Macro.HelpTextString);
			this.textBoxScript.Text = (null == Macro ? string.Empty : Macro.Script);
			// Guid.Empty is passed for the file and macro IDs when there is no macro or no owning
			// file, so the combo box starts with no matching entry.
			comboBoxMacro.Initialize(rui_file.Macros, true,
				(null == Macro || null == Macro.File ? System.Guid.Empty : Macro.File.ID),
				(null == Macro ? System.Guid.Empty : Macro.ID));

			// Runs after m_Macro is set, because it reads its bitmaps from Macro; with no macro it
			// creates blank ones.
			CreateTempBitmaps();
			this.buttonBitmap.Image = m_BitmapS;

			m_bOnChangeEnabled = true;
		}
		#endregion InitializeEditor

		#region override OnClosing
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = (!m_bOkayToClose);
			// The OK click handler closes the dialog by setting DialogResult when it returns. It
			// clears this flag first, and any early return leaves it false, so OnClosing cancels
			// the close and the user can keep editing. Resetting the flag to true here means
			// Cancel, the close box or the next close attempt goes through unless a handler
			// clears it again.
			m_bOkayToClose = true; // assume closing...
			base.OnClosing(e);
		}
		/// <summary>
		/// Starts true so Cancel and the close box close the dialog straight away.
		/// </summary>
		private bool m_bOkayToClose = true;
		#endregion override OnClosing

		#region buttonOK_Click
		/// <summary>
		/// Every path ends in the finally block, which sets DialogResult to OK; whether the dialog
		/// really closes is then decided in OnClosing from m_bOkayToClose.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			m_bOkayToClose = false;
			try
			{
				// Macro is only a clone, so the stored macro is looked up again by ID in its
				// file's collection; with no selection orig_macro is null.
				Rhino.UI.Macro orig_macro = (null == Macro ? null : Macro.File.Macros.ItemFrom(Macro.ID));
				// With no macro selected and nothing typed or drawn there is nothing to save, so
				// the user is asked to pick a macro and the dialog stays open.
				if (null == orig_macro &&
					!m_bBitmapModified &&
					string.IsNullOrEmpty(this.textBoxMenuText.Text) &&
					string.IsNullOrEmpty(this.textBoxHelpText.Text) &&
					string.IsNullOrEmpty(this.textBoxScript.Text))
				{
					m_bOkayToClose = false;
					MessageBox.Show(this, Rhino.UI.Localization.LocalizeString("You must select a macro", 301), this.Text,
										MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}

				// Library macros are never changed in place; they lead to the copy path below.
				bool bIsLibMacro = (null != orig_macro && orig_macro.File.IsLibraryFile);
				bool bAllInstances = true;

				List<Rhino.UI.MenuItem> menu_items = new List<Rhino.UI.MenuItem>();
				List<Rhino.UI.ToolBarItem> lindex_tb_items = new List<Rhino.UI.ToolBarItem>();
				List<Rhino.UI.ToolBarItem> rindex_tb_items = new List<Rhino.UI.ToolBarItem>();

				if (null != orig_macro)
				{
					// The comparisons are case-sensitive, so changing only "Line" to "line" still
					// counts as a modification.
					bool bModified = m_bBitmapModified ||
						string.Compare(this.textBoxMenuText.Text, orig_macro.MenuTextString, false) != 0 ||
						string.Compare(this.textBoxHelpText.Text, orig_macro.HelpTextString, false) != 0 ||
						0 != string.Compare(this.textBoxScript.Text, orig_macro.Script, false);

					if (bModified)
					{
						// Fills the three lists with the menu items and left-click and right-click
						// toolbar items that use this macro. The library ID is passed only for
						// library macros and is Guid.Empty otherwise.
						int use_count = File.Macros.MacroReferenceCount(
							(bIsLibMacro ? orig_macro.File.ID : System.Guid.Empty), orig_macro.ID, ref menu_items, ref lindex_tb_items, ref rindex_tb_items);

						// first check to see if more then one reference to the macro
						if (use_count > 1)
						{
							// Yes edits every instance, No leaves the others alone by making a
							// copy for this item, and any other answer keeps the dialog open.
							using (var dlg = new ToolBarItemEditorOverwriteWarning(orig_macro.TextString, lindex_tb_items.Count + rindex_tb_items.Count, menu_items.Count))
							{
								DialogResult dr = dlg.ShowDialog(this);
								if (DialogResult.Yes == dr)
									bAllInstances = true;
								else if (DialogResult.No == dr)
									bAllInstances = false;
								else
								{
									m_bOkayToClose = false;
									return; // cancel, let user make changes...
								}
							}
						}
					}
					else
					{
						// Nothing changed, so the item is just pointed at the original macro and
						// no macro or bitmap is added.
						m_bOkayToClose = true;

						m_EditMenuItem.MacroLibraryID = (orig_macro.File.IsLibraryFile ? orig_macro.File.ID : System.Guid.Empty);
						m_EditMenuItem.MacroID = orig_macro.ID;
						m_EditMenuItem.MenuItemTextString = orig_macro.MenuTextString;
						return;
					}
				}

				// Starts from the clone when there is one, so its ID and bitmap ID carry over
				// unless CreateID is called below.
				Rhino.UI.Macro new_macro = (null == Macro ? new Rhino.UI.Macro() : Macro);
				new_macro.MenuTextString = this.textBoxMenuText.Text;
				new_macro.HelpTextString = this.textBoxHelpText.Text;
				new_macro.Script = this.textBoxScript.Text;

				// if not an "all instances" change then create a new macro
				// otherwise if this is not a library macro - modify it
				if ((null == orig_macro) || bIsLibMacro || false == bAllInstances)
				{
					// A fresh ID keeps the copy from replacing the original. Its name comes from
					// NewItemName, given the original name plus the localized " - Copy", or an
					// empty base for a brand new macro.
					new_macro.CreateID();
					new_macro.TextString = File.Macros.NewItemName((null == orig_macro ?
						string.Empty : orig_macro.TextString + Localization.LocalizeString(" - Copy",260)));
					// All three sizes are stored together; if any is missing, or AddItem returns
					// Guid.Empty, a blank bitmap entry is used instead.
					if (null != m_BitmapS && null != m_BitmapN && null != m_BitmapL)
						new_macro.BitmapID = File.Bitmaps.AddItem(m_BitmapS, m_BitmapN, m_BitmapL);
					if (new_macro.BitmapID == System.Guid.Empty)
						new_macro.BitmapID = File.Bitmaps.AddBlankItem();
					int macro_index = File.Macros.AddItem(new_macro);
					new_macro.Dispose();

					// The stored copy is fetched again by the index AddItem returned, because
					// new_macro has just been disposed.
					Rhino.UI.Macro copy_macro = File.Macros.ItemFrom(macro_index);
					// The copy lives in the edited file, not in a library, so the library ID is
					// cleared.
					m_EditMenuItem.MacroLibraryID = System.Guid.Empty;
					m_EditMenuItem.MacroID = (null == copy_macro ? System.Guid.Empty : copy_macro.ID);
					m_EditMenuItem.MenuItemTextString = (null == copy_macro ? string.Empty : copy_macro.MenuTextString);

					m_bOkayToClose = true;

					// if the source macro is from a library then the macro
					// must be copied and changed in all tool bar buttons that use it
					if (bIsLibMacro && bAllInstances)
					{
						Rhino.UI.ToolBarItem new_tlbr_item, old_tlbr_item;
						Rhino.UI.MenuItem new_menu_item;

						// Each item is cloned, pointed at the copy, and written back through its
						// parent by ID; left-click and right-click references are kept in separate
						// lists.
						foreach (Rhino.UI.ToolBarItem tb_item in lindex_tb_items)
						{
							old_tlbr_item = tb_item;
							new_tlbr_item = old_tlbr_item.Clone();
							new_tlbr_item.LeftMacroLibraryID = System.Guid.Empty;
							new_tlbr_item.LeftMacroID = (null == copy_macro ? System.Guid.Empty : copy_macro.ID);

							old_tlbr_item.ParentItem.ModifyItem(old_tlbr_item.ID, new_tlbr_item);
						}

						foreach (Rhino.UI.ToolBarItem tb_item in rindex_tb_items)
						{
							old_tlbr_item = tb_item;
							new_tlbr_item = old_tlbr_item.Clone();
							new_tlbr_item.RightMacroLibraryID = System.Guid.Empty;
							new_tlbr_item.RightMacroID = (null == copy_macro ? System.Guid.Empty : copy_macro.ID);

							old_tlbr_item.ParentItem.ModifyItem(old_tlbr_item.ID, new_tlbr_item);
						}

						foreach (Rhino.UI.MenuItem menu_item in menu_items)
						{
							new_menu_item = menu_item.Clone();
							new_menu_item.MacroLibraryID = System.Guid.Empty;
							new_menu_item.MacroID = (null == copy_macro ? System.Guid.Empty : copy_macro.ID);

							menu_item.ParentItem.ModifyItem(menu_item.ID, new_menu_item);
						}
					}
				}
				else // all instances and modifiable macro
				{
					// In-place edit of a macro in this file. With no existing bitmap it adds the
					// working bitmaps, or a blank entry if any size is missing. Otherwise it
					// overwrites each size only when the user edited them.
					System.Drawing.Bitmap old_bitmap = orig_macro.File.Bitmaps.CachedExtractedBitmap(Rhino.UI.Controls.RuiSettings.ToolBarBitmap, orig_macro.BitmapID, true);
					if (null == old_bitmap && null != m_BitmapS && null != m_BitmapN && null != m_BitmapL)
						orig_macro.BitmapID = orig_macro.File.Bitmaps.AddItem(m_BitmapS, m_BitmapN, m_BitmapL);
					else if (null == old_bitmap)
						orig_macro.BitmapID = orig_macro.File.Bitmaps.AddBlankItem();
					else if (m_bBitmapModified)
					{
						if (null != m_BitmapS)
							orig_macro.File.Bitmaps.SetItemBitmap(BitmapCollections.BitmapCollectionID.Small, Macro.BitmapID, m_BitmapS);
						if (null != m_BitmapN)
							orig_macro.File.Bitmaps.SetItemBitmap(BitmapCollections.BitmapCollectionID.Normal, Macro.BitmapID, m_BitmapN);
						if (null != m_BitmapL)
							orig_macro.File.Bitmaps.SetItemBitmap(BitmapCollections.BitmapCollectionID.Large, Macro.BitmapID, m_BitmapL);
					}

					// Carries over any bitmap ID assigned above, so ModifyItem does not write back
					// the clone's older ID.
					new_macro.BitmapID = orig_macro.BitmapID;
					File.Macros.ModifyItem(orig_macro.ID, new_macro);

					m_EditMenuItem.MacroLibraryID = System.Guid.Empty;
					m_EditMenuItem.MacroID = orig_macro.ID;
					m_EditMenuItem.MenuItemTextString = orig_macro.MenuTextString;

					m_bOkayToClose = true;
				}
			}
			catch (System.Exception ex)
			{
				// Keeps the dialog open after the error is reported, so the user's edits are not
				// lost.
				m_bOkayToClose = false;
				HostUtils.ExceptionReport(ex);
			}
			finally
			{
				DialogResult = DialogResult.OK;
			}
		}
		#endregion buttonOK_Click

		#region buttonHelp_Click
		private void buttonHelp_Click(object sender, EventArgs e)
		{
			Rhino.UI.Help.HelpDictionary.Dictionary.DoHelp("IDH_MENU_ITEM_EDITOR");
		}
		#endregion buttonHelp_Click

		#region CreateTempBitmaps
		/// <summary>
		/// Fills only the slots that are still null, so bitmaps already edited in the bitmap editor
		/// are kept. It first tries the macro's own file and then falls back to blank bitmaps.
		/// </summary>
		private void CreateTempBitmaps()
		{
			if (null != Macro && null != Macro.File)
			{
				if (null == m_BitmapS)
					m_BitmapS = Macro.File.Bitmaps.ExtractBitmap(BitmapCollections.BitmapCollectionID.Small, Macro.BitmapID);
				if (null == m_BitmapN)
					m_BitmapN = Macro.File.Bitmaps.ExtractBitmap(BitmapCollections.BitmapCollectionID.Normal, Macro.BitmapID);
				if (null == m_BitmapL)
					m_BitmapL = Macro.File.Bitmaps.ExtractBitmap(BitmapCollections.BitmapCollectionID.Large, Macro.BitmapID);					
			}

			if (null == m_BitmapS)
				m_BitmapS = CreateNewBlankBitmap(BitmapCollections.BitmapCollectionID.Small);
			if (null == m_BitmapN)
				m_BitmapN = CreateNewBlankBitmap(BitmapCollections.BitmapCollectionID.Normal);
			if (null == m_BitmapL)
				m_BitmapL = CreateNewBlankBitmap(BitmapCollections.BitmapCollectionID.Large);
		}
		#endregion CreateTempBitmaps

		#region CreateNewBlankBitmap
		/// <summary>
		/// The size comes from the collection. The fill colour has alpha 0, so the premultiplied
		/// ARGB bitmap starts fully transparent.
		/// </summary>
		private Bitmap CreateNewBlankBitmap(Rhino.UI.BitmapCollections.BitmapCollectionID collID)
		{
			Bitmap bmp_blank = new Bitmap(Rhino.UI.BitmapCollections.BitmapSize(collID).Width, Rhino.UI.BitmapCollections.BitmapSize(collID).Height,
				System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
			using (Graphics graphics = Graphics.FromImage(bmp_blank))
			{
				using (var brush = new SolidBrush(Color.FromArgb(0, Rhino.UI.Controls.Drawing.RhUiColors.ButtonStartGradient)))
				{
					graphics.FillRectangle(brush, 0, 0, bmp_blank.Width, bmp_blank.Height);
				}
			}

			return bmp_blank;
		}
		#endregion CreateNewBlankBitmap		

		#region comboBoxMacro_SelectedIndexChanged & comboBoxMacro_Changed
		private void comboBoxMacro_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!m_bOnChangeEnabled)
				return;

			// Released first so that CreateTempBitmaps, which only fills null slots, reads the
			// newly selected macro's bitmaps instead of keeping the old ones.
			DisposeOfBitmaps();

			// Index 0 and -1 are both treated as no macro. All fields are cleared and the bitmap
			// button ends up with no image, since the bitmaps were disposed above.
			if (comboBoxMacro.SelectedIndex < 1)
			{
				m_Macro = null;
				this.textBoxMenuText.Text = string.Empty;
				this.textBoxHelpText.Text = string.Empty;
				this.textBoxScript.Text = string.Empty;
			}
			else
			{
				Rhino.UI.Macro macro = comboBoxMacro.SelectedMacro;
				if (null != macro)
				{
					m_Macro = macro.Clone();
					this.textBoxMenuText.Text = macro.MenuTextString;
					this.textBoxHelpText.Text = macro.HelpTextString;
					this.textBoxScript.Text = macro.Script;

					CreateTempBitmaps();
				}
			}

			this.buttonBitmap.Image = m_BitmapS;
		}

		/// <summary>
		/// Shown in the highlight colour while the typed text matches no entry and the list is
		/// closed. It goes back to the form's colour once an entry is selected or the list opens.
		/// </summary>
		private void comboBoxMacro_Changed(object sender, EventArgs e)
		{
			if (!m_bOnChangeEnabled)
				return;

			if (comboBoxMacro.SelectedIndex < 0 && !comboBoxMacro.DroppedDown)
				comboBoxMacro.ForeColor = System.Drawing.SystemColors.Highlight;
			else
				comboBoxMacro.ForeColor = this.ForeColor;
		}
		#endregion comboBoxMacro_SelectedIndexChanged & comboBoxMacro_Changed

		#region _properties
		/// <summary>
		/// Always Small; EditBitmap uses it as the size the bitmap editor opens on.
		/// </summary>
		public BitmapCollections.BitmapCollectionID BitmapCollectionId
		{
			get
			{
				return BitmapCollections.BitmapCollectionID.Small;
			}
		}

		Rhino.UI.Macro Macro { get { return m_Macro; } }
		/// <summary>
		/// Looked up on each access from the global file collection by the item's RuiFileID. This
		/// is the file new or modified macros are written to, which can differ from Macro.File for
		/// library macros.
		/// </summary>
		Rhino.UI.RuiFile File { get { return Rhino.UI.RuiEnvironment.FileCollection.File(m_EditMenuItem.RuiFileID); } }
		#endregion _properties

		#region EditBitmap
		/// <summary>
		/// Called from both the bitmap button and the link label. Editor slots 0, 1 and 2 match the
		/// AddBitmap order small, normal and large.
		/// </summary>
		private void EditBitmap(object sender, System.EventArgs e)
		{
			// Create new "blank" bitmaps if necessary.
			CreateTempBitmaps();

			bool bBitmapChanged = false;
			using (BitmapEditor form = new BitmapEditor())
			{
				// Set small/normal/large bitmaps in the bitmap editor.
				form.AddBitmap(m_BitmapS);
				form.AddBitmap(m_BitmapN);
				form.AddBitmap(m_BitmapL);

				// Select the specified bitmap size
				form.SetDefaultBitmapSizeToEdit(Rhino.UI.BitmapCollections.BitmapSize(BitmapCollectionId));

				if (DialogResult.OK == form.ShowDialog(this))
				{
					Bitmap[] bitmaps = { m_BitmapS, m_BitmapN, m_BitmapL };
					for (int i = 0; i < 3; i++)
					{
						BitmapEditor.SizeComboBoxItem bitmap = form.GetBitmap(i);
						if (null != bitmap)
						{
							if (bitmap.IsModified)
							{
								// The button is detached from an image before that image is
								// disposed, so it never paints a disposed bitmap. It gets the new
								// small bitmap afterwards.
								bool bIsImage = (this.buttonBitmap.Image == bitmaps[i]);
								if (bIsImage)
									this.buttonBitmap.Image = null;
								if (null != bitmaps[i])
									bitmaps[i].Dispose();
								// Cloning the full rectangle gives the form its own copy,
								// independent of the editor's bitmap that is disposed with the
								// editor.
								System.Drawing.Rectangle rect = Rectangle.FromLTRB(0, 0, bitmap.Bitmap.Width, bitmap.Bitmap.Height);
								if (0 == i)
									m_BitmapS = bitmap.Bitmap.Clone(rect, bitmap.Bitmap.PixelFormat);
								else if (1 == i)
									m_BitmapN = bitmap.Bitmap.Clone(rect, bitmap.Bitmap.PixelFormat);
								else
									m_BitmapL = bitmap.Bitmap.Clone(rect, bitmap.Bitmap.PixelFormat);

								if (bIsImage)
									this.buttonBitmap.Image = m_BitmapS;
								bBitmapChanged = true;
								m_bBitmapModified = true;
							}
						}
					}
				}
			}
			if (bBitmapChanged)
				this.Refresh();
		}

		/// <summary>
		/// Scales the large bitmap onto the given one. The three points give the top-left,
		/// top-right and bottom-left corners of the destination, so the source fills it exactly.
		/// </summary>
		private void UpdateBitmapFromLargeBitmap(ref Bitmap bitmap)
		{
			if (null != m_BitmapL && null != bitmap)
			{
				try
				{
					using (Graphics graphics = Graphics.FromImage(bitmap))
					{
						graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
						// SourceCopy replaces pixels, transparency included, instead of blending
						// over what the target already held.
						graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
						using (System.Drawing.Imaging.ImageAttributes image_attr = new System.Drawing.Imaging.ImageAttributes())
						{
							// Flip tiling makes bicubic sampling at the edges read mirrored
							// pixels, not empty ones, which avoids a faint border.
							image_attr.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
							Point[] points = { new Point(0, 0), new Point(bitmap.Width, 0), new Point(0, bitmap.Height) };
							graphics.DrawImage(m_BitmapL, points,
								new Rectangle(0, 0, m_BitmapL.Width, m_BitmapL.Height),
								GraphicsUnit.Pixel, image_attr);
						}
					}
				}
				catch (System.Exception ex)
				{
					HostUtils.ExceptionReport(ex);
				}
			}
		}
		#endregion EditBitmap

		#region InitializeComponent

		/// <summary>
		/// The Cancel button's DialogResult closes the dialog without running the OK handler, so
		/// Edit restores the bitmap backup. TextUpdate, TextChanged and Leave on the combo box all
		/// go to comboBoxMacro_Changed.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MenuItemPropertiesForm));
			this.linkLabelBitmap = new System.Windows.Forms.LinkLabel();
			this.buttonBitmap = new System.Windows.Forms.Button();
			this.textBoxScript = new System.Windows.Forms.TextBox();
			this.textBoxMenuText = new System.Windows.Forms.TextBox();
			this.textBoxHelpText = new System.Windows.Forms.TextBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.buttonHelp = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.labelCommand = new MIROZO.WinForms.RMAUISeparatorLabel();
			this.lableMacroLibrary = new MIROZO.WinForms.RMAUISeparatorLabel();
			this.labelHelpText = new MIROZO.WinForms.RMAUISeparatorLabel();
			this.labelMenuText = new MIROZO.WinForms.RMAUISeparatorLabel();
			this.comboBoxMacro = new Rhino.UI.Controls.MacroComboBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// linkLabelBitmap
			// 
			resources.ApplyResources(this.linkLabelBitmap, "linkLabelBitmap");
			this.linkLabelBitmap.LinkColor = System.Drawing.SystemColors.HotTrack;
			this.linkLabelBitmap.Name = "linkLabelBitmap";
			this.linkLabelBitmap.TabStop = true;
			this.linkLabelBitmap.Click += new System.EventHandler(this.EditBitmap);
			// 
			// buttonBitmap
			// 
			resources.ApplyResources(this.buttonBitmap, "buttonBitmap");
			this.buttonBitmap.Name = "buttonBitmap";
			this.toolTip1.SetToolTip(this.buttonBitmap, resources.GetString("buttonBitmap.ToolTip"));
			this.buttonBitmap.UseVisualStyleBackColor = true;
			this.buttonBitmap.Click += new System.EventHandler(this.EditBitmap);
			// 
			// textBoxScript
			// 
			resources.ApplyResources(this.textBoxScript, "textBoxScript");
			this.textBoxScript.Name = "textBoxScript";
			this.toolTip1.SetToolTip(this.textBoxScript, resources.GetString("textBoxScript.ToolTip"));
			// 
			// textBoxMenuText
			// 
			resources.ApplyResources(this.textBoxMenuText, "textBoxMenuText");
			this.textBoxMenuText.Name = "textBoxMenuText";
			this.toolTip1.SetToolTip(this.textBoxMenuText, resources.GetString("textBoxMenuText.ToolTip"));
			// 
			// textBoxHelpText
			// 
			resources.ApplyResources(this.textBoxHelpText, "textBoxHelpText");
			this.textBoxHelpText.Name = "textBoxHelpText";
			this.toolTip1.SetToolTip(this.textBoxHelpText, resources.GetString("textBoxHelpText.ToolTip"));
			this.toolTip1.IsBalloon = true;
			// 
			// buttonHelp
			// 
			resources.ApplyResources(this.buttonHelp, "buttonHelp");
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.UseVisualStyleBackColor = true;
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// labelCommand
			// 
			resources.ApplyResources(this.labelCommand, "labelCommand");
			this.labelCommand.AutoSizeMinimumWidth = true;
			this.labelCommand.Name = "labelCommand";
			this.labelCommand.RMAUI_UseSpecialColor = false;
			// 
			// lableMacroLibrary
			// 
			resources.ApplyResources(this.lableMacroLibrary, "lableMacroLibrary");
			this.lableMacroLibrary.AutoSizeMinimumWidth = true;
			this.lableMacroLibrary.Name = "lableMacroLibrary";
			this.lableMacroLibrary.RMAUI_UseSpecialColor = false;
			// 
			// labelHelpText
			// 
			resources.ApplyResources(this.labelHelpText, "labelHelpText");
			this.labelHelpText.AutoSizeMinimumWidth = true;
			this.labelHelpText.Name = "labelHelpText";
			this.labelHelpText.RMAUI_UseSpecialColor = false;
			// 
			// labelMenuText
			// 
			resources.ApplyResources(this.labelMenuText, "labelMenuText");
			this.labelMenuText.AutoSizeMinimumWidth = true;
			this.labelMenuText.Name = "labelMenuText";
			this.labelMenuText.RMAUI_UseSpecialColor = false;
			// 
			// comboBoxMacro
			// 
			resources.ApplyResources(this.comboBoxMacro, "comboBoxMacro");
			this.comboBoxMacro.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.comboBoxMacro.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.comboBoxMacro.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBoxMacro.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxMacro.FormattingEnabled = true;
			this.comboBoxMacro.Name = "comboBoxMacro";
			this.comboBoxMacro.SupressEditBoxBitmapDrawing = true;
			this.toolTip1.SetToolTip(this.comboBoxMacro, resources.GetString("comboBoxMacro.ToolTip"));
			this.comboBoxMacro.SelectedIndexChanged += new System.EventHandler(this.comboBoxMacro_SelectedIndexChanged);
			this.comboBoxMacro.TextUpdate += new System.EventHandler(this.comboBoxMacro_Changed);
			this.comboBoxMacro.TextChanged += new System.EventHandler(this.comboBoxMacro_Changed);
			this.comboBoxMacro.Leave += new System.EventHandler(this.comboBoxMacro_Changed);
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.buttonBitmap, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.linkLabelBitmap, 0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// MenuItemPropertiesForm
			// 
			this.AcceptButton = this.buttonOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.labelCommand);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.lableMacroLibrary);
			this.Controls.Add(this.labelHelpText);
			this.Controls.Add(this.labelMenuText);
			this.Controls.Add(this.textBoxHelpText);
			this.Controls.Add(this.textBoxScript);
			this.Controls.Add(this.comboBoxMacro);
			this.Controls.Add(this.textBoxMenuText);
			this.DoubleBuffered = true;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MenuItemPropertiesForm";
			this.ShowInTaskbar = false;
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		private System.Windows.Forms.LinkLabel linkLabelBitmap;
		private System.Windows.Forms.Button buttonBitmap;
		private System.Windows.Forms.TextBox textBoxScript;
		private Rhino.UI.Controls.MacroComboBox comboBoxMacro;
		private System.Windows.Forms.TextBox textBoxMenuText;
		private System.Windows.Forms.TextBox textBoxHelpText;
		private RMAUISeparatorLabel labelMenuText;
		private RMAUISeparatorLabel labelHelpText;
		private RMAUISeparatorLabel lableMacroLibrary;
		private ToolTip toolTip1;
		private Button buttonHelp;
		private Button buttonOK;
		private Button buttonCancel;
		private RMAUISeparatorLabel labelCommand;
		/// <summary>
		/// Holds the tooltip and help components; it is disposed in Dispose when disposing is true.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
	}
}
