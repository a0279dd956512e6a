// Stand-in for the user at the screen of the windows that commands leave open (WinForms): the host input line
// ">text" clicks what shows that text (a button, check box, label, menu item, list entry, tree node or list-view row; found by its
// text, name or tool tip; a menu with entries opens; an entry of a control's right-click menu is clicked through that
// menu), ">text=value" types the value into the box found so (or into the box after the label showing that text),
// ">text@x,y" clicks at that point of the window (or control) showing that text (">right text@x,y" with the right
// button), ">key Enter" presses a key in the focused box of the window on top, ">~text" moves the pointer over a
// list-view row (menu-like lists select the row under the pointer), and ">?" prints what the windows show
// (labels, boxes, lists, tabs, open menus). A disabled control takes none of these: "[disabled] <line>" is printed.
// Open windows get their messages between input lines.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Rhino;

namespace Host
{
  static class ScreenUser
  {
    internal static void Run(string line)
    {
      Application.DoEvents();
      if (line == "?") Print();
      else
      {
        int eq = line.IndexOf('=');
        string name = eq < 0 ? line : line.Substring(0, eq), value = eq < 0 ? null : line.Substring(eq + 1);
        var at = System.Text.RegularExpressions.Regex.Match(line, @"^(right )?(.*)@(\d+),(\d+)$");
        if (line.StartsWith("key ")) Key((Keys)Enum.Parse(typeof(Keys), line.Substring(4).Trim(), true));
        else if (at.Success && eq < 0)
        {
          if (!ClickAt(at.Groups[2].Value.Trim(), new System.Drawing.Point(int.Parse(at.Groups[3].Value), int.Parse(at.Groups[4].Value)), at.Groups[1].Success ? MouseButtons.Right : MouseButtons.Left))
            RhinoApp.WriteLine("Nothing on screen shows: " + at.Groups[2].Value);
        }
        else if (!Act(name.Trim(), value) && !Waited(() => Act(name.Trim(), value))) RhinoApp.WriteLine("Nothing on screen shows: " + name);
      }
      Application.DoEvents();
    }

    /// <summary>What is not on screen yet may come (a list filled in the background): the user waits up to two seconds.</summary>
    static bool Waited(Func<bool> act)
    {
      for (int i = 0; i < 40; i++)
      {
        System.Threading.Thread.Sleep(50);
        Application.DoEvents();
        if (act()) return true;
      }
      return false;
    }

    /// <summary>Open menus and drop-downs: Mono keeps every tool strip in ToolStripManager's list.</summary>
    internal static IEnumerable<ToolStripDropDown> DropDowns()
    {
      var list = typeof(ToolStripManager).GetField("toolstrips", BindingFlags.Static | BindingFlags.NonPublic)?.GetValue(null) as IEnumerable<WeakReference>;
      return list == null ? Enumerable.Empty<ToolStripDropDown>() : list.Select(w => w.Target).OfType<ToolStripDropDown>().Where(d => d.Visible).ToList();
    }

    static IEnumerable<Control> Controls(Control c)
    {
      yield return c;
      foreach (Control child in c.Controls.Cast<Control>().OrderBy(x => x.Top).ThenBy(x => x.Left))
        if (child.Visible && !(c is ToolStrip) && !(c is UpDownBase))
          foreach (var d in Controls(child)) yield return d;
    }

    static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
    {
      foreach (ToolStripItem item in items)
      {
        yield return item;
        if (item is ToolStripDropDownItem drop)
          foreach (var sub in Items(drop.DropDownItems)) yield return sub;
      }
    }

    static bool Shows(string shown, string name) { return shown != null && shown.Replace("&", "").TrimEnd('…', '.', ':') == name.TrimEnd('…', '.', ':'); }

    static bool Act(string name, string value)
    {
      var forms = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
      // While a window is modal, only it takes the user's part.
      var modal = forms.LastOrDefault(f => f.Modal);
      if (modal != null) forms = new List<Form> { modal };
      foreach (var drop in DropDowns())
        foreach (var item in Items(drop.Items).Where(i => Shows(i.Text, name)))
        {
          if (!Refused(item.Enabled, name, value)) Click(item);
          return true;
        }
      var controls = forms.SelectMany(Controls).ToList();
      // Entries of closed menus come after what shows (a button of the same text first).
      Func<ToolStripItem, bool> named = i => Shows(i.Text, name) || i.Name == name || Shows(i.ToolTipText, name);
      foreach (var c in controls)
      {
        if (c is ToolStrip strip)
          foreach (var item in strip.Items.Cast<ToolStripItem>().Where(named))
          {
            if (Refused(item.Enabled, name, value)) return true;
            if (value != null) item.Text = value;
            else Click(item);
            return true;
          }
        if (c is ListBox list && list.Items.Cast<object>().Any(o => Shows(list.GetItemText(o), name)))
        {
          if (!Refused(list.Enabled, name, value)) list.SelectedIndex = list.Items.Cast<object>().ToList().FindIndex(o => Shows(list.GetItemText(o), name));
          return true;
        }
        if (value == null && c is TreeView tree && Nodes(tree.Nodes).FirstOrDefault(n => Shows(n.Text, name)) is TreeNode node)
        {
          if (!Refused(tree.Enabled, name, value)) tree.SelectedNode = node;
          return true;
        }
        if (value == null && c is ListView view && view.Items.Cast<ListViewItem>().FirstOrDefault(i => Shows(i.Text, name.TrimStart('~'))) is ListViewItem row)
        {
          if (Refused(view.Enabled, name, value)) return true;
          var r = row.GetBounds(ItemBoundsPortion.Entire);
          bool hover = name.StartsWith("~");
          var e = new MouseEventArgs(hover ? MouseButtons.None : MouseButtons.Left, hover ? 0 : 1, r.Left + 2, r.Top + r.Height / 2, 0);
          Raise(c, "OnMouseMove", e);
          if (!hover)
          {
            row.Selected = row.Focused = true;
            foreach (var method in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" }) Raise(c, method, e);
          }
          return true;
        }
        if (value != null && (c is TextBoxBase || c is UpDownBase || c is ComboBox) && (c.Name == name || Labels(c, name)))
        {
          if (Refused(c.Enabled, name, value)) return true;
          c.Text = value;
          // A number box takes the typed text as its value when the user leaves it.
          if (c is UpDownBase) c.GetType().GetMethod("ValidateEditText", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, null);
          return true;
        }
        if (value == null && !(c is Form) && (Shows(c.Text, name) || c.Name == name))
        {
          if (Refused(c.Enabled, name, value)) return true;
          Raise(c, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
          Raise(c, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
          Raise(c, "OnClick", EventArgs.Empty);
          return true;
        }
      }
      foreach (var strip in controls.OfType<ToolStrip>())
        foreach (var item in Items(strip.Items).Where(named))
        {
          if (Refused(item.Enabled, name, value)) return true;
          if (value != null) item.Text = value;
          else Click(item);
          return true;
        }
      // An entry of a right-click menu: the menu opens at its control, then the entry is clicked.
      foreach (var c in controls.Where(c => c.ContextMenuStrip != null))
        foreach (var item in Items(c.ContextMenuStrip.Items).Where(i => Shows(i.Text, name)))
        {
          if (Refused(c.Enabled && item.Enabled, name, value)) return true;
          c.ContextMenuStrip.Show(c, System.Drawing.Point.Empty);
          Click(item);
          c.ContextMenuStrip.Close();
          return true;
        }
      return false;
    }

    /// <summary>A disabled control takes no input: the user finds it greyed out and says so.</summary>
    static bool Refused(bool enabled, string name, string value)
    {
      if (!enabled) RhinoApp.WriteLine("[disabled] " + name + (value == null ? "" : "=" + value));
      return !enabled;
    }

    static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
    {
      foreach (TreeNode node in nodes)
      {
        yield return node;
        foreach (var sub in Nodes(node.Nodes)) yield return sub;
      }
    }

    /// <summary>A menu with entries opens; any other item is clicked.</summary>
    static void Click(ToolStripItem item)
    {
      if (item is ToolStripDropDownItem drop && drop.HasDropDownItems) drop.ShowDropDown();
      else item.PerformClick();
    }

    /// <summary>Whether a label in front of a box (left of it on its row, or just above it) shows this text.</summary>
    static bool Labels(Control box, string name)
    {
      var parent = box.Parent;
      return parent != null && parent.Controls.OfType<Label>().Any(l => Shows(l.Text.TrimEnd(':'), name) &&
        (l.Right <= box.Left + 4 && l.Bottom > box.Top && l.Top < box.Bottom ||
         l.Bottom <= box.Top + 2 && box.Top - l.Bottom < 12 && l.Left < box.Right && l.Right > box.Left));
    }

    /// <summary>Clicks at a point of the window (or control) showing the text: the innermost control there gets the click.</summary>
    /// <summary>A key pressed in the focused control of the window on top.</summary>
    static void Key(Keys key)
    {
      var forms = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
      Control c = forms.LastOrDefault(f => f.Modal) ?? forms.LastOrDefault();
      while (c is ContainerControl container && container.ActiveControl != null) c = container.ActiveControl;
      if (c == null) return;
      var e = new KeyEventArgs(key);
      Raise(c, "OnKeyDown", e);
      if (!e.SuppressKeyPress) Raise(c, "OnKeyUp", new KeyEventArgs(key));
    }

    static bool ClickAt(string name, System.Drawing.Point point, MouseButtons button)
    {
      var forms = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
      Control target = forms.FirstOrDefault(f => Shows(f.Text, name)) ?? DropDowns().FirstOrDefault(d => Shows(d.Text, name)) as Control ??
        forms.SelectMany(Controls).FirstOrDefault(c => Shows(c.Text, name) || c.Name == name);
      if (target == null) return false;
      string line = name + "@" + point.X + "," + point.Y;
      for (var child = target.GetChildAtPoint(point, GetChildAtPointSkip.Invisible); child != null; child = target.GetChildAtPoint(point, GetChildAtPointSkip.Invisible))
      {
        point = child.PointToClient(target.PointToScreen(point));
        target = child;
      }
      if (Refused(target.Enabled, line, null)) return true;
      Cursor.Position = target.PointToScreen(point); // the pointer is where the user clicks
      var e = new MouseEventArgs(button, 1, point.X, point.Y, 0);
      foreach (var method in new[] { "OnMouseMove", "OnMouseDown", "OnMouseUp", "OnMouseClick" }) Raise(target, method, e);
      Raise(target, "OnClick", EventArgs.Empty);
      return true;
    }

    static void Raise(Control c, string method, EventArgs e)
    {
      c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
    }

    static void Print()
    {
      foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible))
      {
        RhinoApp.WriteLine("[" + form.Text + "]");
        foreach (var c in Controls(form).Skip(1))
        {
          if (c is TabControl tabs) RhinoApp.WriteLine("  tabs: " + string.Join(" | ", tabs.TabPages.Cast<TabPage>().Select(t => (t == tabs.SelectedTab ? ">" : "") + t.Text)));
          else if (c is ListBox list) RhinoApp.WriteLine("  list: " + string.Join(" | ", list.Items.Cast<object>().Select(o => (list.SelectedItem == o ? ">" : "") + list.GetItemText(o))));
          else if (c is ListView view) foreach (ListViewItem row in view.Items) RhinoApp.WriteLine("  row: " + string.Join(" | ", row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)));
          else if (c is TreeView tree) foreach (TreeNode node in Nodes(tree.Nodes)) RhinoApp.WriteLine("  node: " + new string(' ', 2 * node.Level) + (node == tree.SelectedNode ? ">" : "") + node.Text);
          else if (c is ToolStrip strip) { foreach (var box in strip.Items.OfType<ToolStripTextBox>()) RhinoApp.WriteLine("  " + box.Name + ": " + box.Text); }
          else if (c is CheckBox check) RhinoApp.WriteLine("  [" + (check.Checked ? "x" : " ") + "] " + check.Text + (check.Enabled ? "" : " (off)"));
          else if (c is RadioButton radio) RhinoApp.WriteLine("  (" + (radio.Checked ? "o" : " ") + ") " + radio.Text + (radio.Enabled ? "" : " (off)"));
          else if (c is TextBoxBase || c is NumericUpDown) RhinoApp.WriteLine("  " + (c.Name.Length > 0 ? c.Name + ": " : "") + c.Text.Replace("\r\n", "\n").Replace("\n", "\n  | ") + (c.BackColor == System.Drawing.Color.Red ? " (invalid)" : ""));
          else if (c.Controls.Count == 0 && !(c is ButtonBase) && !(c is TabPage) && !string.IsNullOrEmpty(c.Text)) RhinoApp.WriteLine("  " + c.Text);
        }
      }
      foreach (var drop in DropDowns())
      {
        RhinoApp.WriteLine("[" + (string.IsNullOrEmpty(drop.Text) ? "menu" : drop.Text) + "]");
        foreach (ToolStripItem item in drop.Items)
        {
          RhinoApp.WriteLine("  " + item.Text);
          if (item is ToolStripMenuItem sub) foreach (ToolStripItem s in sub.DropDownItems) RhinoApp.WriteLine("    " + s.Text);
        }
      }
    }
  }
}
