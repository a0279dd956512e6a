// Stand-in for a platform's control handlers: keeps property values, raises the widget's On<Property>Changed
// when a property changes (so TextChanged follows Text), runs modal loops, logs message boxes (answered from
// Platform.Input) and opened URLs; a fixed mask is kept by the framework's masked text provider, a number box
// holds its value within its bounds, and checking a radio button clears the others of its group.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Eto;
using Eto.Drawing;
using Eto.Forms;

namespace EtoPlatform
{
  public class Handler : DispatchProxy
  {
    static readonly MethodInfo create = typeof(DispatchProxy).GetMethod("Create");
    readonly Dictionary<string, object> values = new Dictionary<string, object> { { "Enabled", true }, { "Visible", true }, { "RecurseToChildren", true }, { "SelectedIndex", -1 }, { "Checked", false } };
    bool closed;
    System.ComponentModel.MaskedTextProvider mask;
    List<Handler> group;

    public static object Create(Type handlerType)
    {
      var handler = create.MakeGenericMethod(handlerType, typeof(Handler)).Invoke(null, null);
      if (handlerType == typeof(Screen.IHandler))
        ((Handler)handler).values["Bounds"] = ((Handler)handler).values["WorkingArea"] = new RectangleF(0, 0, 1920, 1080);
      if (handlerType == typeof(NumericStepper.IHandler))
      {
        ((Handler)handler).values["MinValue"] = double.MinValue;
        ((Handler)handler).values["MaxValue"] = double.MaxValue;
        ((Handler)handler).values["Value"] = 0.0;
      }
      return handler;
    }

    Widget Widget { get { object w; return values.TryGetValue("Widget", out w) ? w as Widget : null; } }

    protected override object Invoke(MethodInfo method, object[] args)
    {
      var name = method.Name;
      // Fonts are the machine's: a family made by name keeps it; the families on offer are those installed.
      if (name == "Create" && method.DeclaringType == typeof(FontFamily.IHandler))
      {
        values["Name"] = values["LocalizedName"] = args[0];
        return null;
      }
      // A container shows its logical children, so loading reaches them.
      if (name == "get_VisualControls")
        return (Widget as Eto.Forms.Container)?.Controls ?? Enumerable.Empty<Control>();
      // A control's client area is its size; a bitmap has the size it is made with or read from.
      if (name == "get_ClientSize" && !values.ContainsKey("ClientSize") && values.TryGetValue("Size", out var size))
        return size;
      if (name == "Create" && method.DeclaringType == typeof(Bitmap.IHandler))
        values["Size"] = BitmapSize(args);
      if (name == "Create" && method.DeclaringType == typeof(FixedMaskedTextProvider.IHandler))
        mask = new System.ComponentModel.MaskedTextProvider((string)args[0], (System.Globalization.CultureInfo)args[1] ?? System.Globalization.CultureInfo.CurrentCulture, (bool)args[2], '_', '\0', (bool)args[3]);
      if (mask != null && name != "Create" && Masked(name, args, out var masked))
        return masked;
      // A radio button joins its controller's group.
      if (name == "Create" && method.DeclaringType == typeof(RadioButton.IHandler))
        (group = args[0] == null ? new List<Handler>() : ((Handler)((RadioButton)args[0]).Handler).group).Add(this);
      if (name == "get_AvailableFontFamilies")
        return System.Drawing.FontFamily.Families.Select(f => f.Name).Distinct().Select(n => new FontFamily(n)).ToList();
      if (name.StartsWith("set_") && args.Length == 1)
      {
        var property = name.Substring(4);
        if (this is NumericStepper.IHandler && property.EndsWith("Value"))
        {
          if (property != "Value")
            values[property] = args[0];
          var value = property == "Value" ? (double)args[0] : (double)values["Value"];
          property = "Value";
          args = new object[] { Math.Min(Math.Max(value, (double)values["MinValue"]), (double)values["MaxValue"]) };
        }
        object old;
        values.TryGetValue(property, out old);
        values[property] = args[0];
        if (!Equals(old, args[0]))
          Raise("On" + property + "Changed", EventArgs.Empty);
        if (property == "Checked" && Equals(args[0], true) && group != null)
          foreach (var other in group.Where(h => h != this))
            ((RadioButton)other.Widget).Checked = false;
        return null;
      }
      if (name.StartsWith("get_") && args.Length == 0)
      {
        object value;
        if (values.TryGetValue(name.Substring(4), out value))
          return value;
        return values[name.Substring(4)] = Default(method.ReturnType);
      }
      switch (name)
      {
        case "Show":
          Raise("OnLoadComplete", EventArgs.Empty);
          return null;
        case "ShowModal":
          closed = false;
          Raise("OnLoadComplete", EventArgs.Empty);
          ModalLoop.Run((Window)Widget, () => !closed);
          return null;
        case "Close":
          var closing = new CancelEventArgs();
          Raise("OnClosing", closing);
          if (!closing.Cancel)
          {
            closed = true;
            Raise("OnClosed", EventArgs.Empty);
          }
          return null;
        case "Invoke":
          ModalLoop.Invoke((Action)args[0]);
          return null;
        case "AsyncInvoke":
          ModalLoop.AsyncInvoke((Action)args[0]);
          return null;
        case "Open":
          Console.WriteLine("[open] " + args[0]);
          return null;
        case "ShowDialog":
          Console.WriteLine("[message] " + (values.ContainsKey("Text") ? values["Text"] : null));
          return this is MessageBox.IHandler ? Answer() : DialogResult.Ok;
      }
      return Default(method.ReturnType);
    }

    /// <summary>
    /// A message box's answer: the next line of Platform.Input names one of its buttons; the end of the input (or a
    /// line naming none) closes it as its close box would: Cancel where it has one, else OK or No.
    /// </summary>
    DialogResult Answer()
    {
      object buttons;
      var names = new[] { "OK", "OK Cancel", "Yes No", "Yes No Cancel" }[values.TryGetValue("Buttons", out buttons) ? (int)buttons : 0].Split(' ');
      var line = Platform.Input == null ? null : Platform.Input.ReadLine();
      if (line != null && !names.Contains(line))
      {
        Console.WriteLine("[not found] " + line);
        Platform.Input = System.IO.TextReader.Null;
      }
      else if (line != null)
        Console.WriteLine("[click] " + line);
      return (DialogResult)Enum.Parse(typeof(DialogResult), names.Contains(line) ? line : names.Last(), true);
    }

    /// <summary>The masked text provider's members, as the real platforms hand them on; false for those it lacks.</summary>
    bool Masked(string name, object[] args, out object result)
    {
      int at;
      System.ComponentModel.MaskedTextResultHint hint;
      var property = typeof(System.ComponentModel.MaskedTextProvider).GetProperty(name.Substring(4));
      switch (name)
      {
        case "Insert":
        case "Replace":
          result = name == "Insert" ? mask.InsertAt((char)args[0], (int)args[1], out at, out hint) : mask.Replace((char)args[0], (int)args[1], out at, out hint);
          if ((bool)result)
            args[1] = at + 1;
          return true;
        case "get_DisplayText": result = mask.ToDisplayString(); return true;
        case "get_Text": result = mask.ToString(0, mask.LastAssignedPosition + 1); return true;
        case "set_Text": result = mask.Set((string)args[0] ?? ""); return true;
        case "get_IsEmpty": result = mask.AssignedEditPositionCount == 0; return true;
        case "get_EditPositions": result = Enumerable.Range(0, mask.Length).Where(mask.IsEditPosition).ToList(); return true;
        case "CommitText": result = null; return true;
      }
      result = property == null ? null : name.StartsWith("get_") ? property.GetValue(mask) : null;
      if (property != null && name.StartsWith("set_"))
        property.SetValue(mask, args[0]);
      return property != null;
    }

    static Size BitmapSize(object[] args)
    {
      if (args.Length >= 2 && args[0] is int width && args[1] is int height)
        return new Size(width, height);
      if (args.Length >= 3 && args[1] is int w && args[2] is int h)
        return new Size(w, h);
      if (args.Length >= 1 && args[0] is System.IO.Stream stream)
      {
        try
        {
          var position = stream.Position;
          using (var image = System.Drawing.Image.FromStream(stream)) { stream.Position = position; return new Size(image.Width, image.Height); }
        }
        catch (Exception) { }
      }
      return Size.Empty;
    }

    void Raise(string method, EventArgs e)
    {
      var widget = Widget;
      var m = widget == null ? null : widget.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { e.GetType() }, null);
      if (m != null)
        m.Invoke(widget, new object[] { e });
    }

    /// <summary>Zero for values, a new widget on a fresh handler for widget results (fonts, screens), else null.</summary>
    static object Default(Type type)
    {
      if (type == typeof(void))
        return null;
      if (type.IsValueType)
        return Activator.CreateInstance(type);
      var attribute = typeof(Widget).IsAssignableFrom(type) ? type.GetCustomAttribute<HandlerAttribute>(true) : null;
      var ctor = attribute == null ? null : type.GetConstructors(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
        .FirstOrDefault(c => c.GetParameters().Length == 1 && c.GetParameters()[0].ParameterType.IsAssignableFrom(attribute.Type));
      return ctor == null ? null : ctor.Invoke(new[] { Create(attribute.Type) });
    }
  }
}
