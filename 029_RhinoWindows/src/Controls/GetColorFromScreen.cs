using System.Windows;
using System.Windows.Media;
using System;
using System.Windows.Input;

namespace RhinoWindows.Controls
{
  /// <summary>
  /// Eyedropper: a modal, almost transparent window covers the whole virtual screen and reads the
  /// pixel under the cursor.
  /// </summary>
  public class GetColorFromScreen
  {

    #region Events
    public event EventHandler ColorChanged;

    #endregion

    #region Properties
    /// <summary>
    /// ColorChanged is raised only when the value really differs.
    /// </summary>
    public Color Color
    {
      get { return _color; }
      set
      {
        if (value == _color)
          return;

        _color = value;

        if (ColorChanged == null)
          return;

        ColorChanged(this, EventArgs.Empty);
      }
    }

    #endregion

    #region Fields
    Color _color = Colors.Black;

    #endregion

    #region Methods
    /// <summary>
    /// Blocks in ShowDialog until a click or key ends picking. The background alpha of 1 rather
    /// than 0 keeps the layered window's pixels hit-testable, so it receives the mouse instead of
    /// letting clicks through.
    /// </summary>
    public Color GetColor()
    {
      //Create a windows which cover all the availale screen and capture all mouse events
      var captureWindow = new Window
      {
        //Set some properties for this window
        WindowStyle = WindowStyle.None,
        Title = string.Empty,
        ShowInTaskbar = false,
        AllowsTransparency = true,
        Background = new SolidColorBrush(Color.FromArgb(1, 0, 0, 0)),
        Topmost = true,

        //Position and size of this window
        Left = SystemParameters.VirtualScreenLeft,
        Top = SystemParameters.VirtualScreenTop,
        Width = SystemParameters.VirtualScreenWidth,
        Height = SystemParameters.VirtualScreenHeight,

        //Set new windows mouse cursor
        Cursor = WindowCursor
      };

      // One 1 x 1 bitmap is reused for every sample and released once the dialog has closed.
      using (var screenBitmap = new System.Drawing.Bitmap(1, 1, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
      {

        //Here will be hold our mouse move handler
        MouseEventHandler mouseMoveHandler = null;

        //Here will be hold our mouse down handler
        MouseButtonEventHandler mouseDownHandler = null;

        //Create graphics objects to capture screen color
        using (var bitmapGraphics = System.Drawing.Graphics.FromImage(screenBitmap))
        {
          //In this variable well store old color value if user cancel pick color
          var oldColor = Color;

          #region Attaching handlers

          //Attach handlers and capture mouse on windows loaded
          captureWindow.Loaded += (sender, args) =>
          {
            // Capturing the mouse sends moves and clicks to this window wherever the cursor is.
            captureWindow.CaptureMouse();
          };

          //If user cancel color pick then restore window color and close window
          captureWindow.KeyDown += (sender, args) =>
          {
            // Any key ends picking, but only Escape restores the colour from before the window
            // opened. ColorChanged has already fired for the colours sampled while moving.
            captureWindow.Close();
            if (args.Key == Key.Escape)
              Color = oldColor;
          };

          //Add mouse move handler
          captureWindow.MouseMove += mouseMoveHandler = (sender, args) =>
          {
            //Update window color
            UpdateColor(captureWindow, args, screenBitmap, bitmapGraphics);
          };

          //Add mouse down handler
          captureWindow.MouseDown += mouseDownHandler = (sender, args) =>
          {
            // Samples again at the click point, so the result matches the click even if no move
            // came first.
            UpdateColor(captureWindow, args, screenBitmap, bitmapGraphics);

            //Close capture window
            captureWindow.Close();
          };

          #endregion

          //Show our capture window
          captureWindow.ShowDialog();
          return Color;
        }
      }
    }

    /// <summary>
    /// Built once from the resource and shared by all instances.
    /// </summary>
    private static System.Windows.Input.Cursor _cursor;
    private static System.Windows.Input.Cursor WindowCursor
    {
      get
      {
        if (_cursor == null)
        {
          var memoryStream = new System.IO.MemoryStream(RhinoWindows.Properties.Resources.dropper);
          _cursor = new Cursor(memoryStream);
        }
        return _cursor;
      }
    }

    void UpdateColor(UIElement captureWindow, MouseEventArgs e, System.Drawing.Bitmap screenBitmap, System.Drawing.Graphics graphics)
    {
      Point position = e.GetPosition(captureWindow);

      // CopyFromScreen needs screen coordinates, so the window-relative point is converted first.
      var realCoordinatePoint = captureWindow.PointToScreen(position);

      //Get color from screen and save it to window color
      graphics.CopyFromScreen((int)realCoordinatePoint.X, (int)realCoordinatePoint.Y, 0, 0, screenBitmap.Size);

      // The copied pixel lands at (0,0) of the 1 x 1 bitmap.
      var namedColor = screenBitmap.GetPixel(0, 0);
      Color = Color.FromArgb(namedColor.A, namedColor.R, namedColor.G, namedColor.B);
    }

    #endregion
  }
}
