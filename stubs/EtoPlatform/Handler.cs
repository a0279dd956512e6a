// Stand-in for a platform's control handlers: keeps property values, raises the widget's On<Property>Changed
// when a property changes (so TextChanged follows Text), runs modal loops, logs message boxes and opened URLs.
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

    public static object Create(Type handlerType)
    {
      var handler = create.MakeGenericMethod(handlerType, typeof(Handler)).Invoke(null, null);
      if (handlerType == typeof(Screen.IHandler))
        ((Handler)handler).values["Bounds"] = ((Handler)handler).values["WorkingArea"] = new RectangleF(0, 0, 1920, 1080);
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
      if (name == "get_AvailableFontFamilies")
        return System.Drawing.FontFamily.Families.Select(f => f.Name).Distinct().Select(n => new FontFamily(n)).ToList();
      if (name.StartsWith("set_") && args.Length == 1)
      {
        var property = name.Substring(4);
        object old;
        values.TryGetValue(property, out old);
        values[property] = args[0];
        if (!Equals(old, args[0]))
          Raise("On" + property + "Changed", EventArgs.Empty);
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
          return DialogResult.Ok;
      }
      return Default(method.ReturnType);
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
