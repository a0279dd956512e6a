using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using Rhino.PlugIns;
using Rhino.UI;
using Rhino.UI.Controls;
using Commands.Commands;
using Commands.UI;

namespace Commands
{
  /// <summary>
  /// The plug-in that holds the commands of this assembly. Its load hands the Insert command's file-drop
  /// callback to the host's native code, starts the OneView mouse hook, registers the bump textures and the
  /// render sections and view models (dot texture, render settings, sun) with the host, and it gives the host
  /// the Plug-ins options page. Icons and images are read from the assembly's embedded resources; art the assembly does
  /// not carry comes back as a blank placeholder of the usual size.
  /// </summary>
  public class CommandsPlugIn : PlugIn
  {
    IxvatecModeMouseCallback m_one_view_mouse;

    public CommandsPlugIn()
    {
      Instance = this;
    }

    public static CommandsPlugIn Instance { get; private set; }

    public override PlugInLoadTime LoadTime => PlugInLoadTime.AtStartup;

    protected override LoadReturnCode OnLoad(ref string errorMessage)
    {
      // The host calls back through this pointer when a file is dropped on it; the delegate itself is
      // kept alive by InsertCommand.DropFileOnRhino.
      UnsafeNativeMethods.CRhinoInsertCommand_SetDropFileCallback(Marshal.GetFunctionPointerForDelegate(InsertCommand.DropFileOnRhino));
      m_one_view_mouse = new IxvatecModeMouseCallback { Enabled = true };
      Rhino.Render.RenderContent.RegisterContent(this);
      CollapsibleSectionImpl.RegisterFactory(new RDK.RenderContent.DotTexture.TextureSectionFactory());
      CollapsibleSectionImpl.RegisterFactory(new RDK.Rendering.RenderingSectionFactory());
      CollapsibleSectionImpl.RegisterFactory(new RDK.Sun.SunSectionFactory());
      RdkViewModel.RegisterFactory(new RDK.RenderContent.DotTexture.TextureViewModelFactory());
      RdkViewModel.RegisterFactory(new RDK.Rendering.RenderingViewModelFactory());
      RdkViewModel.RegisterFactory(new RDK.Sun.SunViewModelFactory());
      return LoadReturnCode.Success;
    }

    protected override void OptionsDialogPages(List<OptionsDialogPage> pages)
    {
      pages.Add(new PluginManagerPage());
    }

    /// <summary>
    /// Finds an embedded resource by its full name ("Commands.Resources.MoveUVN.ico") or by its file name
    /// ("BoxEdit.ico").
    /// </summary>
    static Stream ResourceStream(string name)
    {
      var assembly = typeof(CommandsPlugIn).Assembly;
      foreach (var resource in assembly.GetManifestResourceNames())
      {
        if (resource.Equals(name, StringComparison.OrdinalIgnoreCase) || resource.EndsWith("." + name, StringComparison.OrdinalIgnoreCase))
          return assembly.GetManifestResourceStream(resource);
      }
      return null;
    }

    public static Icon GetIcon(string name)
    {
      using (var stream = ResourceStream(name))
      {
        if (stream != null)
          return new Icon(stream);
      }
      // A blank 16x16 icon: the icon file header, one directory entry and a 32-bit image with its mask.
      const int size = 16, pixels = size * size * 4, mask = size * 4, image = 40 + pixels + mask;
      var ico = new MemoryStream();
      var w = new BinaryWriter(ico);
      w.Write((short)0); w.Write((short)1); w.Write((short)1);
      w.Write((byte)size); w.Write((byte)size); w.Write((byte)0); w.Write((byte)0);
      w.Write((short)1); w.Write((short)32); w.Write(image); w.Write(22);
      w.Write(40); w.Write(size); w.Write(size * 2); w.Write((short)1); w.Write((short)32);
      w.Write(0); w.Write(pixels + mask); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
      w.Write(new byte[pixels + mask]);
      w.Flush();
      ico.Position = 0;
      return new Icon(ico);
    }

    public static Image GetImage(string name)
    {
      using (var stream = ResourceStream(name))
      {
        if (stream != null)
          return new Bitmap(Image.FromStream(stream));
      }
      return new Bitmap(16, 16);
    }
  }
}
