/*
 * Renders every Form and UserControl subclass found in an assembly to a PNG file in a folder on
 * the user's desktop. ExtractResxBitmaps lazily builds one static designer host and uses it to
 * instantiate each matching type. MakeControlBitmap then draws the instance into a bitmap sized to
 * its bounds and saves it as the type name plus ".png". A failure on one type is reported through
 * the callbacks and does not stop the scan. Only a failure outside the per-type loop makes the
 * method return false.
 */
using System;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Hosting
{
  class ExtractFormAndUserControlBitmaps
  {
    /// <summary>
    /// Static, so the container and host are built on the first call and shared by every instance
    /// and every later call.
    /// </summary>
    private static ServiceContainer serviceContainer;
    private static IDesignerHost host;
    public Action<string, Exception> ErrorCreatingClass;
    public Action<Exception> GeneralException;
    public Action<Type> Progress;
    /// <summary>
    /// Static copy of FolderName, so the static MakeControlBitmap can read it; a later call on
    /// another instance overwrites it.
    /// </summary>
    private static string _FolderName;
    public string FolderName = "Form Bitmaps";

    public bool ExtractResxBitmaps(Assembly assembly)
    {
      bool rc = true;

      try
      {
        if (string.IsNullOrEmpty(FolderName))
          FolderName = "Form Bitmaps";

        _FolderName = FolderName;

        // The UIService is bound to the Rhino main window only when the container is first
        // created; later calls reuse that binding.
        if (serviceContainer == null)
        {
          serviceContainer = new ServiceContainer();
          serviceContainer.AddService(typeof(INameCreationService), new NameCreationService());
          serviceContainer.AddService(typeof(System.Windows.Forms.Design.IUIService), new UIService(Rhino.RhinoApp.MainWindow()));
        }
        if (host == null)
        {
          host = new DesignerHost(serviceContainer);
        }

        // If GetTypes throws, for example when some types fail to load, the outer catch reports it
        // and the method returns false with no bitmaps written.
        Type[] types = assembly.GetTypes();

        Type formType = typeof(System.Windows.Forms.Form);
        Type uCType = typeof(System.Windows.Forms.UserControl);
        int iErr = 0;
        foreach (Type type in types)
        {
          try
          {
            //  extract forms
            if (type.IsSubclassOf(formType))
            {
              if (Progress != null)
                Progress(type);

              // The created instance is disposed right after it is drawn. A null result from
              // CreateForm fails inside MakeControlBitmap and lands in the per-type catch.
              using (Form newForm = CreateForm(type))
                  MakeControlBitmap(newForm, type.Name + ".png");

              continue;
            }

            if (type.IsSubclassOf(uCType))
            {
              if (Progress != null)
                Progress(type);

              using (UserControl userControl = CreateUserControl(type))
                  MakeControlBitmap(userControl, type.Name + ".png");

              continue;
            }
          }
          catch (Exception exType)
          {
            // iErr numbers the messages from zero, for example "0...Error creating type "MyForm""
            // and then "1...".
            if (ErrorCreatingClass != null)
              ErrorCreatingClass((iErr++) + "...Error creating type \"" + type.Name + "\"", exType);

            if (GeneralException != null)
                GeneralException(exType);
          }
        }
      }
      catch (Exception ex)
      {
        // Since there can be many errors the GeneralException property will be used for a single exception.
        if (GeneralException != null)
          GeneralException(ex);

        // Per-type failures leave rc true, so false means only that the scan itself could not run
        // or finish.
        rc = false;
      }

      return rc;
    }

    private static Form CreateForm(Type type)
    {
      return host.CreateComponent(type) as Form;
    }

    private static UserControl CreateUserControl(Type type)
    {
      return host.CreateComponent(type) as UserControl;
    }

    private static void MakeControlBitmap(Control control, string filename)
    {
      if (string.IsNullOrEmpty(_FolderName))
          _FolderName = "Form Bitmaps";
      // For example, FolderName "Form Bitmaps" and type MainForm give Desktop\Form
      // Bitmaps\MainForm.png, overwriting any earlier file.
      string mydocs = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + Path.DirectorySeparatorChar + _FolderName;

      if (!Directory.Exists(mydocs))
          Directory.CreateDirectory(mydocs);
      // A control with zero width or height makes the Bitmap constructor throw, which the caller's
      // per-type handler reports.
      Size formSize = control.Bounds.Size;
      using (Bitmap bitmap = new Bitmap(formSize.Width, formSize.Height, PixelFormat.Format32bppRgb))
      {
        control.DrawToBitmap(bitmap, Rectangle.FromLTRB(0, 0, formSize.Width, formSize.Height));
        bitmap.Save(mydocs + Path.DirectorySeparatorChar + filename, ImageFormat.Png);
      }
    }
  }
}
