using System;
using System.Drawing;
using System.Runtime.InteropServices;

using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.Render;
using Rhino.UI;

namespace Commands.Commands.Developer
{
  /// <summary>
  /// This is an abstract class for a simple image bump map.
  /// </summary>
  public abstract class SimpleBumpTexture : RenderTexture
  {
    /// <summary>
    /// Derived classes need to override this
    /// </summary>
    protected abstract uint IconId();

    /// <summary>
    /// Builds the icon through a native DIB; the HBITMAP is deleted after Image.FromHbitmap has
    /// copied it, then the DIB is freed.
    /// </summary>
    public override bool VirtualIcon(Size size, out Bitmap bitmap)
    {
      IntPtr pDib = UnsafeNativeMethods.CRhinoDib_New();
      // If the DIB cannot be created, the method returns no bitmap and false.
      if (pDib == IntPtr.Zero)
      {
        bitmap = null;
        return false;
      }
      // The result of this icon request is returned even though the bitmap conversion below still
      // runs.
      bool result = UnsafeNativeMethods.Rdk_Globals_RhRdkDibIcon(IconId(), size.Width, size.Height, pDib);
      IntPtr pBitmap = UnsafeNativeMethods.CRhinoDib_Bitmap(pDib);
      bitmap = Image.FromHbitmap(pBitmap);
      if (pBitmap != IntPtr.Zero)
        DeleteObject(pBitmap);
      UnsafeNativeMethods.CRhinoDib_Delete(pDib);
      return result;
    }

    [DllImport("Gdi32.dll", CharSet = CharSet.Auto)]
    internal static extern bool DeleteObject(IntPtr handle);
  }

  #region Hatch bump texture
  /// <summary>
  /// This is the Hatch implementation of SimpleBumpTexture.
  /// </summary>
  [Guid("B4E3A0DD-6B65-4612-84B3-CC64DDDA496E")]
  [CustomRenderContent("", false, "General", false, false, false,
    Category = "image-based",
    IsElevated = true,
    IsBuiltIn = true,
    ImageBased = true
    )]
    public class HatchTexture : SimpleBumpTexture
  {
    public HatchTexture()
      : base()
    {
      // The default hatch bump is not useful as it is because:
      // 1) The hatch is too tall for convenient light and shadow interaction
      // 2) The hatch should have many more repetitions so the objects need
      //    to be tiled with the hatch pattern
      // 3) The hatch should be rotated 45 degrees so as to be rotation-
      //    invariant.
      ModifyRenderContentStyles(RenderContentStyles.LocalTextureMapping, RenderContentStyles.TextureSummary);
      // A repeat of 200 on X and Y tiles the hatch 200 times across the mapping, making each
      // stripe small.
      SetRepeat(new Vector3d(200, 200, 1), RenderContent.ChangeContexts.Ignore); // Zooms in, see details.
      SetRotation(new Vector3d(0, 0, 45), RenderContent.ChangeContexts.Ignore); // Rotate by 45 degrees for rotation invariance
      // WCS box projection maps the texture from world coordinates, so objects need no mapping of
      // their own.
      SetProjectionMode(TextureProjectionMode.WcsBox, RenderContent.ChangeContexts.Ignore);

    }
    protected override uint IconId() { return 2118; }

    public override string TypeName
    {
      get { return Localization.LocalizeString("Hatch Bump Texture", 1118); }
    }

    public override string TypeDescription
    {
      get { return Localization.LocalizeString("Simple hatch texture, ideal for bump maps", 1119); }
    }

    // The texture width and height must be a power of 2
    public override object GetParameter(string parameterName)
    { 
      // Both simulated dimensions stay at 256, a power of 2.
      if (parameterName.Equals("pixel-height"))
        return 256;  // For simulated textures.  Don't use 512.
      if (parameterName.Equals("pixel-width"))
        return 256;  // For simulated textures.  Don't use 512.
      return base.GetParameter(parameterName);
    }

    /// <summary>
    /// Copies repeat, rotation and projection into the simulation so the viewport shows what the
    /// texture settings produce.
    /// </summary>
    public override void SimulateTexture(ref SimulatedTexture simulation, TextureGeneration tg, int size = -1, RhinoObject obj=null)
    {
      simulation.Filename = "bump_hatch.png";
      
      // This tells the renderer how many times the image should be tiled horizontally & vertically
      double xtiling = GetRepeat().X;
      double ytiling = GetRepeat().Y;
      simulation.Repeat = new Vector2d(xtiling, ytiling);

      // Set the simulation's rotation to match this bump map. D3D's usual
      // texture-mapping coordinates don't appropriately shown rotation
      simulation.Rotation = GetRotation().Z;

      // Same with projection mode
      simulation.ProjectionMode = GetProjectionMode();
    }
  }
  #endregion

  #region Cross-Hatch Bump Texture
  /// <summary>
  /// This is the Cross-Hatch implementation of SimpleBumpTexture.
  /// </summary>
  [Guid("6E9C1863-9015-44A4-AF6C-C427210EA8DE")]
  [CustomRenderContent("", false, "General", false, false, false,
    Category = "image-based",
    IsElevated = true,
    IsBuiltIn = true,
    ImageBased = true
    )]
  public class CrossHatchTexture : SimpleBumpTexture
  {
    public CrossHatchTexture()
      : base()
    {
      ModifyRenderContentStyles(RenderContentStyles.LocalTextureMapping, RenderContentStyles.TextureSummary);
      // Same defaults as the hatch: 200 repeats, rotated 45 degrees about Z.
      SetRepeat(new Vector3d(200, 200, 1), RenderContent.ChangeContexts.Ignore); // Zooms in, see details.
      SetRotation(new Vector3d(0, 0, 45), RenderContent.ChangeContexts.Ignore); // Rotate by 45 degrees for rotation invariance
      SetProjectionMode(TextureProjectionMode.WcsBox, RenderContent.ChangeContexts.Ignore);
    }
    protected override uint IconId() { return 2116; }
    public override string TypeName
    {
      get { return Localization.LocalizeString("Crosshatch Bump Texture", 1120); }
    }

    public override string TypeDescription
    {
      get { return Localization.LocalizeString("Simple cross-hatch texture, ideal for bump maps", 1121); }
    }

    // The texture width and height must be a power of 2
    public override object GetParameter(string parameterName)
    {
      if (parameterName.Equals("pixel-height"))
        return 256;  // For simulated textures.  Don't use 512.
      if (parameterName.Equals("pixel-width"))
        return 256;  // For simulated textures.  Don't use 512.
      return base.GetParameter(parameterName);
    }

    public override void SimulateTexture(ref SimulatedTexture simulation, TextureGeneration tg, int size = -1, RhinoObject obj = null)
    {
      simulation.Filename = "bump_cross_hatch.png";

      // This tells the renderer how many times the image should be tiled horizontally & vertically
      double xtiling = GetRepeat().X;
      double ytiling = GetRepeat().Y;
      simulation.Repeat = new Vector2d(xtiling, ytiling);

      // Set the simulation's rotation to match this bump map. D3D's usual
      // texture-mapping coordinates don't appropriately shown rotation
      simulation.Rotation = GetRotation().Z;

      // Same with projection mode
      simulation.ProjectionMode = GetProjectionMode();
    }
  }
  #endregion

  #region Simple Dot Bump Texture
  /// <summary>
  /// This is the Simple Dot implementation of SimpleBumpTexture.
  /// </summary>
  [Guid("FEE0999D-26F1-4AEA-81FE-8570286AE964")]
  [CustomRenderContent("", false, "General", false, false, false,
    Category = "image-based",
    IsElevated = true,
    IsBuiltIn = true,
    ImageBased = true
    )]
  public class SimpleDotTexture : SimpleBumpTexture
  {
    public SimpleDotTexture()
      : base()
    {
      ModifyRenderContentStyles(RenderContentStyles.LocalTextureMapping, RenderContentStyles.TextureSummary);
      // Same defaults as the hatch: 200 repeats, rotated 45 degrees about Z.
      SetRepeat(new Vector3d(200, 200, 1), RenderContent.ChangeContexts.Ignore); // Zooms in, see details.
      SetRotation(new Vector3d(0, 0, 45), RenderContent.ChangeContexts.Ignore); // Rotate by 45 degrees for rotation invariance
      SetProjectionMode(TextureProjectionMode.WcsBox, RenderContent.ChangeContexts.Ignore);
    }
    protected override uint IconId() { return 2120; }
    public override string TypeName
    {
      get { return Localization.LocalizeString("Simple Dot Bump Texture", 1122); }
    }

    public override string TypeDescription
    {
      get { return Localization.LocalizeString("Simple grid-of-dots texture, ideal for bump maps", 1123); }
    }

    // The texture width and height must be a power of 2
    public override object GetParameter(string parameterName)
    {
      if (parameterName.Equals("pixel-height"))
        return 256;  // For simulated textures.  Don't use 512.
      if (parameterName.Equals("pixel-width"))
        return 256;  // For simulated textures.  Don't use 512.
      return base.GetParameter(parameterName);
    }

    public override void SimulateTexture(ref SimulatedTexture simulation, TextureGeneration tg, int size = -1, RhinoObject obj = null)
    {
      simulation.Filename = "bump_dot.png";

      // This tells the renderer how many times the image should be tiled horizontally & vertically
      double xtiling = GetRepeat().X;
      double ytiling = GetRepeat().Y;
      simulation.Repeat = new Vector2d(xtiling, ytiling);

      // Set the simulation's rotation to match this bump map. D3D's usual
      // texture-mapping coordinates don't appropriately shown rotation
      simulation.Rotation = GetRotation().Z;

      // Same with projection mode
      simulation.ProjectionMode = GetProjectionMode();
    }
  }
  #endregion

  #region Grit Bump Texture
  /// <summary>
  /// This is the Grit implementation of SimpleBumpTexture.
  /// </summary>
  [Guid("1B762BB6-8B95-4C1B-B338-4593C33FFB65")]
  [CustomRenderContent("", false, "General", false, false, false,
    Category = "image-based",
    IsElevated = true,
    IsBuiltIn = true,
    ImageBased = true
    )]
  public class GritTexture : SimpleBumpTexture
  {
    public GritTexture()
      : base()
    {
      ModifyRenderContentStyles(RenderContentStyles.LocalTextureMapping, RenderContentStyles.TextureSummary);
      // Grit uses only 10 repeats and no rotation.
      SetRepeat(new Vector3d(10, 10, 1), RenderContent.ChangeContexts.Ignore); // Zooms in, see details.
      SetRotation(new Vector3d(0, 0, 0), RenderContent.ChangeContexts.Ignore);
      SetProjectionMode(TextureProjectionMode.WcsBox, RenderContent.ChangeContexts.Ignore);
    }
    protected override uint IconId() { return 2117;  }

    public override string TypeName
    {
      get { return Localization.LocalizeString("Grit Bump Texture", 1124); }
    }

    public override string TypeDescription
    {
      get { return Localization.LocalizeString("Grit texture, ideal for bump maps", 1125); }
    }

    // The texture width and height must be a power of 2
    public override object GetParameter(string parameterName)
    {
      if (parameterName.Equals("pixel-height"))
        return 256;  // For simulated textures.  Don't use 512.
      if (parameterName.Equals("pixel-width"))
        return 256;  // For simulated textures.  Don't use 512.
      return base.GetParameter(parameterName);
    }

    public override void SimulateTexture(ref SimulatedTexture simulation, TextureGeneration tg, int size = -1, RhinoObject obj = null)
    {
      simulation.Filename = "bump_grit.png";

      // This tells the renderer how many times the image should be tiled horizontally & vertically
      double xtiling = GetRepeat().X;
      double ytiling = GetRepeat().Y;
      simulation.Repeat = new Vector2d(xtiling, ytiling);

      // Set the simulation's rotation to match this bump map. D3D's usual
      // texture-mapping coordinates don't appropriately shown rotation
      simulation.Rotation = GetRotation().Z;

      // Same with projection mode
      simulation.SetMappingChannelAndProjectionMode(
        GetProjectionMode(), 
        0, 
        SimulatedTexture.EnvironmentMappingModes.None);
    }
  }
  #endregion

  #region Leather Grain Bump Texture
  /// <summary>
  /// This is the Leather Grain implementation of SimpleBumpTexture.
  /// </summary>
  [Guid("5DFB43E6-2F03-432F-BECF-9F9AB30C8941")]
  [CustomRenderContent("", false, "General", false, false, false,
    Category = "image-based",
    IsElevated = true,
    IsBuiltIn = true,
    ImageBased = true
    )]
  public class LeatherGrainTexture : SimpleBumpTexture
  {
    public LeatherGrainTexture()
      : base()
    {
      ModifyRenderContentStyles(RenderContentStyles.LocalTextureMapping, RenderContentStyles.TextureSummary);
      // Leather tiles only twice in each direction.
      SetRepeat(new Vector3d(2, 2, 1), RenderContent.ChangeContexts.Ignore); // Zooms in, see details.
      SetRotation(new Vector3d(0, 0, 0), RenderContent.ChangeContexts.Ignore);
      SetProjectionMode(TextureProjectionMode.WcsBox, RenderContent.ChangeContexts.Ignore);
    }
    protected override uint IconId() { return 2119; }
    public override string TypeName
    {
      get { return Localization.LocalizeString("Leather Grain Bump Texture", 1126); }
    }

    public override string TypeDescription
    {
      get { return Localization.LocalizeString("Leather Grain texture, ideal for bump maps", 1127); }
    }

    /// <summary>
    /// At 800 by 800 this texture does not follow the power-of-2 sizes used by the others.
    /// </summary>
    public override object GetParameter(string parameterName)
    {
      if (parameterName.Equals("pixel-height"))
        return 800;
      if (parameterName.Equals("pixel-width"))
        return 800;
      return base.GetParameter(parameterName);
    }

    public override void SimulateTexture(ref SimulatedTexture simulation, TextureGeneration tg, int size = -1, RhinoObject obj = null)
    {
      simulation.Filename = "bump_leather.png";

      // This tells the renderer how many times the image should be tiled horizontally & vertically
      double xtiling = GetRepeat().X;
      double ytiling = GetRepeat().Y;
      simulation.Repeat = new Vector2d(xtiling, ytiling);

      // Set the simulation's rotation to match this bump map. D3D's usual
      // texture-mapping coordinates don't appropriately shown rotation
      simulation.Rotation = GetRotation().Z;

      // Same with projection mode
      simulation.ProjectionMode = GetProjectionMode();
    }
  }
  #endregion

  #region Speckle Bump Texture
  /// <summary>
  /// This is the Speckle implementation of SimpleBumpTexture. This is already quite tileable, so just a few tilings will look nice.
  /// </summary>
  [Guid("F1BF487D-E84D-4693-AFFC-3F39F239C26C")]
  [CustomRenderContent("", false, "General", false, false, false,
    Category = "image-based",
    IsElevated = true,
    IsBuiltIn = true,
    ImageBased = true
    )]
  public class SpeckleTexture : SimpleBumpTexture
  {
    public SpeckleTexture()
      : base()
    {
      ModifyRenderContentStyles(RenderContentStyles.LocalTextureMapping, RenderContentStyles.TextureSummary);
      SetRepeat(new Vector3d(10, 10, 1), RenderContent.ChangeContexts.Ignore); // Zooms in, see details.
      SetRotation(new Vector3d(0, 0, 0), RenderContent.ChangeContexts.Ignore);
      SetProjectionMode(TextureProjectionMode.WcsBox, RenderContent.ChangeContexts.Ignore);
    }
    protected override uint IconId() { return 2121; }
    public override string TypeName
    {
      get { return Localization.LocalizeString("Speckle Bump Texture", 1128); }
    }

    public override string TypeDescription
    {
      get { return Localization.LocalizeString("Speckle texture, ideal for bump maps", 1129); }
    }

    // The texture width and height must be a power of 2
    public override object GetParameter(string parameterName)
    {
      // 512 is still a power of 2; Speckle uses it where the 256-pixel textures use 256.
      if (parameterName.Equals("pixel-height"))
        return 512;
      if (parameterName.Equals("pixel-width"))
        return 512;
      return base.GetParameter(parameterName);
    }

    public override void SimulateTexture(ref SimulatedTexture simulation, TextureGeneration tg, int size = -1, RhinoObject obj = null)
    {
      simulation.Filename = "bump_speckle.png";

      // This tells the renderer how many times the image should be tiled horizontally & vertically
      double xtiling = GetRepeat().X;
      double ytiling = GetRepeat().Y;
      simulation.Repeat = new Vector2d(xtiling, ytiling);

      // Set the simulation's rotation to match this bump map. D3D's usual
      // texture-mapping coordinates don't appropriately shown rotation
      simulation.Rotation = GetRotation().Z;

      // Same with projection mode
      simulation.ProjectionMode = GetProjectionMode();
    }
  }
  #endregion
}
