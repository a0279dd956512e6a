/*
 * EditBitmap loads the file's three bitmap sizes into the form, each as a private 32-bit ARGB copy
 * held by a combo-box entry. Whichever entry the combo has selected is the one the canvas paints
 * and every tool draws into. Each change sets that entry's IsModified and repaints. After OK,
 * EditBitmap writes back only the changed entries, matched by the order they were added in.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Rhino.UI;

namespace RhinoXmlUiDotNet
{
  /// <summary>
  /// Edits a button's bitmaps, one per size: pick the size, paint pixels (left button: the colour, right button:
  /// transparent), pick the colour, grab the bitmap from the screen, import an image file or clear it. OK keeps the
  /// edits; each size tells whether it was changed.
  /// </summary>
  sealed class BitmapEditor : Form
  {
    /// <summary>One size of the bitmap being edited.</summary>
    internal sealed class SizeComboBoxItem
    {
      public SizeComboBoxItem(Bitmap bitmap)
      {
        // Copying into 32-bit ARGB gives SetPixel and transparent painting a format they work on,
        // whatever the source's format, and leaves the caller free to dispose the source.
        Bitmap = new Bitmap(bitmap.Width, bitmap.Height, PixelFormat.Format32bppArgb);
        using (Graphics g = Graphics.FromImage(Bitmap))
          g.DrawImage(bitmap, new Rectangle(Point.Empty, bitmap.Size));
      }

      public Bitmap Bitmap { get; private set; }
      public bool IsModified { get; set; }

      /// <summary>
      /// The combo box shows this text, for example "32 x 32" for a 32-pixel square.
      /// </summary>
      public override string ToString()
      {
        return string.Format("{0} x {1}", Bitmap.Width, Bitmap.Height);
      }
    }

    readonly ComboBox m_Sizes = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 };
    readonly Panel m_Canvas = new DoubleBufferedPanel { Size = new Size(322, 322), BorderStyle = BorderStyle.FixedSingle };
    readonly Button m_Color = new Button { Width = 100 };
    Color m_PaintColor = Color.Black;

    public BitmapEditor()
    {
      Text = Localization.LocalizeString("Edit Bitmap", 486);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      StartPosition = FormStartPosition.CenterParent;
      ShowInTaskbar = MinimizeBox = MaximizeBox = false;
      AutoSize = true;
      AutoSizeMode = AutoSizeMode.GrowAndShrink;
      m_Color.Text = Localization.LocalizeString("Color...", 487);
      m_Color.BackColor = m_PaintColor;
      m_Color.ForeColor = Color.White;

      var layout = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(8) };
      var tools = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true };
      tools.Controls.Add(m_Sizes);
      tools.Controls.Add(m_Color);
      tools.Controls.Add(NewButton(Localization.LocalizeString("Grab from screen", 488), (s, e) => Grab()));
      tools.Controls.Add(NewButton(Localization.LocalizeString("Import...", 489), (s, e) => Import()));
      tools.Controls.Add(NewButton(Localization.LocalizeString("Clear", 490), (s, e) => Change(g => g.Clear(Color.Transparent))));
      layout.Controls.Add(m_Canvas, 0, 0);
      layout.Controls.Add(tools, 1, 0);
      var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Dock = DockStyle.Fill };
      var cancel = new Button { Text = Localization.LocalizeString("Cancel", 491), DialogResult = DialogResult.Cancel };
      var ok = new Button { Text = Localization.LocalizeString("OK", 492), DialogResult = DialogResult.OK };
      buttons.Controls.Add(cancel);
      buttons.Controls.Add(ok);
      layout.Controls.Add(buttons, 0, 1);
      layout.SetColumnSpan(buttons, 2);
      Controls.Add(layout);
      AcceptButton = ok;
      CancelButton = cancel;

      m_Sizes.SelectedIndexChanged += (s, e) => m_Canvas.Invalidate();
      m_Canvas.Paint += Canvas_Paint;
      m_Canvas.MouseDown += Canvas_Mouse;
      m_Canvas.MouseMove += Canvas_Mouse;
      m_Color.Click += (s, e) =>
      {
        using (var dlg = new ColorDialog { Color = m_PaintColor })
          if (DialogResult.OK == dlg.ShowDialog(this))
            m_Color.BackColor = m_PaintColor = dlg.Color;
      };
    }

    static Button NewButton(string text, EventHandler click)
    {
      var button = new Button { Text = text, Width = 120 };
      button.Click += click;
      return button;
    }

    /// <summary>Adds a size to edit (a copy of the bitmap).</summary>
    public void AddBitmap(Bitmap bitmap)
    {
      if (null == bitmap)
        return;
      m_Sizes.Items.Add(new SizeComboBoxItem(bitmap));
      // The first size added becomes the shown one, so the canvas has something to paint before
      // any choice is made.
      if (m_Sizes.SelectedIndex < 0)
        m_Sizes.SelectedIndex = 0;
    }

    /// <summary>Shows the size given first.</summary>
    public void SetDefaultBitmapSizeToEdit(Size size)
    {
      // The loop does not stop at a match, so the last size with those dimensions wins; with no
      // match the selection stays as it was.
      for (int i = 0; i < m_Sizes.Items.Count; i++)
        if (((SizeComboBoxItem)m_Sizes.Items[i]).Bitmap.Size == size)
          m_Sizes.SelectedIndex = i;
    }

    /// <summary>The size added as the index-th, or null.</summary>
    public SizeComboBoxItem GetBitmap(int index)
    {
      return index >= 0 && index < m_Sizes.Items.Count ? (SizeComboBoxItem)m_Sizes.Items[index] : null;
    }

    SizeComboBoxItem Current { get { return m_Sizes.SelectedItem as SizeComboBoxItem; } }

    /// <summary>
    /// Edits the three sizes of a bitmap of the file, the size given shown first; OK writes the changed sizes back.
    /// </summary>
    public static DialogResult EditBitmap(IWin32Window owner, RuiFile file, Guid idBitmap, BitmapCollections.BitmapCollectionID show)
    {
      using (var form = new BitmapEditor())
      {
        for (int i = 0; i < 3; i++)
        {
          BitmapCollections.BitmapCollectionID id = BitmapCollections.CollectionIdFromInt(i);
          // A size the file has no bitmap for starts as a blank bitmap of that size, so every
          // index gets an entry for the write-back loop. The using disposes the source once
          // AddBitmap has copied it.
          using (Bitmap bitmap = file.Bitmaps.ExtractBitmap(id, idBitmap) ?? new Bitmap(BitmapCollections.BitmapSize(id).Width, BitmapCollections.BitmapSize(id).Height))
            form.AddBitmap(bitmap);
        }
        form.SetDefaultBitmapSizeToEdit(BitmapCollections.BitmapSize(show));
        DialogResult rc = form.ShowDialog(owner);
        if (DialogResult.OK == rc)
        {
          // Index i is the i-th bitmap added above, so it matches CollectionIdFromInt(i);
          // untouched sizes are not written.
          for (int i = 0; i < 3; i++)
            if (form.GetBitmap(i).IsModified)
              file.Bitmaps.SetItemBitmap(BitmapCollections.CollectionIdFromInt(i), idBitmap, form.GetBitmap(i).Bitmap);
        }
        return rc;
      }
    }

    int CellSize
    {
      get
      {
        SizeComboBoxItem item = Current;
        // One cell per pixel, fitted to the larger side: with a client width of 320 and a 32-pixel
        // bitmap, 319 / 32 gives 9. The -1 keeps the closing grid line inside the panel, and
        // Math.Max keeps the cell at least 1.
        return null == item ? 1 : Math.Max(1, (m_Canvas.ClientSize.Width - 1) / Math.Max(item.Bitmap.Width, item.Bitmap.Height));
      }
    }

    void Canvas_Paint(object sender, PaintEventArgs e)
    {
      SizeComboBoxItem item = Current;
      if (null == item)
        return;
      int cell = CellSize;
      Rectangle r = new Rectangle(0, 0, item.Bitmap.Width * cell, item.Bitmap.Height * cell);
      using (var hatch = new HatchBrush(HatchStyle.SmallCheckerBoard, Color.LightGray, Color.White))
        e.Graphics.FillRectangle(hatch, r);
      // Nearest-neighbour drawing with a half-pixel offset makes each bitmap pixel one sharp cell
      // lined up with the grid, instead of a blurred or shifted blend.
      e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
      e.Graphics.PixelOffsetMode = PixelOffsetMode.Half;
      e.Graphics.DrawImage(item.Bitmap, r);
      // The loops run to <= width and <= height so the closing right and bottom lines are drawn
      // too.
      for (int i = 0; i <= item.Bitmap.Width; i++)
        e.Graphics.DrawLine(Pens.Gray, i * cell, 0, i * cell, r.Bottom);
      for (int j = 0; j <= item.Bitmap.Height; j++)
        e.Graphics.DrawLine(Pens.Gray, 0, j * cell, r.Right, j * cell);
    }

    void Canvas_Mouse(object sender, MouseEventArgs e)
    {
      SizeComboBoxItem item = Current;
      // MouseMove reports the buttons being held, so this handler paints along a drag as well as
      // on a press.
      if (null == item || (e.Button != MouseButtons.Left && e.Button != MouseButtons.Right))
        return;
      int x = e.X / CellSize, y = e.Y / CellSize;
      // Points right of or below the grid are dropped.
      if (x < 0 || y < 0 || x >= item.Bitmap.Width || y >= item.Bitmap.Height)
        return;
      Color color = e.Button == MouseButtons.Left ? m_PaintColor : Color.Transparent;
      // A pixel that already has the colour is skipped, so dragging over it neither repaints nor
      // marks the size changed.
      if (item.Bitmap.GetPixel(x, y).ToArgb() == color.ToArgb())
        return;
      item.Bitmap.SetPixel(x, y, color);
      item.IsModified = true;
      m_Canvas.Invalidate();
    }

    /// <summary>Draws into the size shown and marks it changed.</summary>
    void Change(Action<Graphics> draw)
    {
      SizeComboBoxItem item = Current;
      if (null == item)
        return;
      using (Graphics g = Graphics.FromImage(item.Bitmap))
      {
        // SourceCopy makes drawn pixels replace the old ones, alpha included, so transparent parts
        // of an imported or grabbed image stay transparent instead of blending.
        g.CompositingMode = CompositingMode.SourceCopy;
        g.InterpolationMode = InterpolationMode.HighQualityBicubic;
        draw(g);
      }
      item.IsModified = true;
      m_Canvas.Invalidate();
    }

    /// <summary>A screen area of the bitmap's size follows the cursor over the desktop; a click takes it, Escape cancels.</summary>
    void Grab()
    {
      SizeComboBoxItem item = Current;
      if (null == item)
        return;
      using (var mask = new VirtualDesktopMaskForm())
      {
        mask.SetGrabSize(item.Bitmap.Size);
        mask.KeyPreview = true;
        // Setting DialogResult on the modal mask closes it: releasing a mouse button or pressing
        // Enter takes the area, and Escape cancels.
        mask.MouseUp += (s, e) => mask.DialogResult = DialogResult.OK;
        mask.KeyDown += (s, e) =>
        {
          if (e.KeyCode == Keys.Escape)
            mask.DialogResult = DialogResult.Cancel;
          else if (e.KeyCode == Keys.Enter)
            mask.DialogResult = DialogResult.OK;
        };
        if (DialogResult.OK == mask.ShowDialog(this) && null != mask.GrabBitmap)
          Change(g => g.DrawImage(mask.GrabBitmap, Point.Empty));
      }
    }

    void Import()
    {
      using (var dlg = new OpenFileDialog { Filter = Localization.LocalizeString("Images", 493) + "|*.png;*.bmp;*.gif;*.jpg;*.ico" })
      {
        if (DialogResult.OK != dlg.ShowDialog(this))
          return;
        // The image is scaled to the size being edited, for example a 256-pixel icon down to 32 by
        // 32; disposing it after drawing releases the file.
        using (var image = Image.FromFile(dlg.FileName))
          Change(g => g.DrawImage(image, new Rectangle(Point.Empty, Current.Bitmap.Size)));
      }
    }

    sealed class DoubleBufferedPanel : Panel
    {
      public DoubleBufferedPanel()
      {
        // DoubleBuffered is protected on Control, hence this subclass; it keeps the canvas from
        // flickering as it repaints after each painted pixel.
        DoubleBuffered = true;
      }
    }
  }
}
