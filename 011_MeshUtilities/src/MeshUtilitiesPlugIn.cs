using System;
using Rhino;
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.Geometry;

using Rhino.Input;
using Rhino.Input.Custom;

namespace MeshUtilities
{
  ///<summary>
  /// <para>Every RhinoCommon .rhp assembly must have one and only one PlugIn-derived
  /// class. DO NOT create instances of this class yourself. It is the
  /// responsibility of Rhino to create an instance of this class.</para>
  /// <para>To complete plug-in information, please also see all PlugInDescription
  /// attributes in AssemblyInfo.cs (you might need to click "Project" ->
  /// "Show All Files" to see it in the "Solution Explorer" window).</para>
  ///</summary>
  public class MeshUtilitiesPlugIn : Rhino.PlugIns.PlugIn
  {
    /// <summary>
    /// Rhino creates the single instance, so this constructor publishes it for static access.
    /// </summary>
    public MeshUtilitiesPlugIn()
    {
      Instance = this;
    }

    ///<summary>Gets the only instance of the MeshUtilitiesPlugIn plug-in.</summary>
    public static MeshUtilitiesPlugIn Instance { get; private set; }

    internal static String CommandNamePrefix
    {
      get { return ""; }
    }

    /// <summary>
    /// Subscribing on load ensures retopology state is reset for every later document open or new
    /// document.
    /// </summary>
    protected override Rhino.PlugIns.LoadReturnCode OnLoad(ref string errorMessage)
    {
      Rhino.RhinoDoc.BeginOpenDocument += new EventHandler<DocumentOpenEventArgs>(this.OnBeginOpenDocument);
      Rhino.RhinoDoc.NewDocument += new EventHandler<DocumentEventArgs>(this.OnNewDocument);

      return base.OnLoad(ref errorMessage);
    }

    /// <summary>
    /// Loading at startup makes the plug-in's document handlers live before any command is typed.
    /// </summary>
    public override Rhino.PlugIns.PlugInLoadTime LoadTime
    {
      get { return Rhino.PlugIns.PlugInLoadTime.AtStartup; }
    }

    private void OnBeginOpenDocument(object sender, DocumentOpenEventArgs e)
    {
      // Stored object ids belong to the previous document, so they are dropped before another
      // document loads.
      RetopoSettings.Instance.RetopoObjectIds.Clear();
    }

    private void OnNewDocument(object sender, DocumentEventArgs e)
    {
      RetopoSettings.Instance.RetopoObjectIds.Clear();
    }
  }
}
