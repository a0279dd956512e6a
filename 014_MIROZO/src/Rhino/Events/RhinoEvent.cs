using System;
using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.Display;
using Rhino.Render;
using Rhino.Collections;

#if RHINO_SDK
// Provide the events that are raised using Plug-in callback functions
namespace MIROZO.Rhino.Events
{
  /// <summary>
  /// When a transformation operation is applied to a set objects, all the objects in the set are
  /// replaced by transformed versions of themselves.
  /// </summary>
  [System.Obsolete]
  public sealed class TransformObjectArgs : EventArgs
  {
    internal unsafe CRhinoOnTransformObject.CParameters* paramsPointer;
    internal unsafe TransformObjectArgs(CRhinoOnTransformObject.CParameters* @params) {
      paramsPointer = @params;
    }

    /// <summary>
    /// Number of objects that are about to be transformed.
    /// </summary>
    public unsafe int ObjectCount
    {
      get
      {
        int rc = 0;
        return (rc
          = *(((int*)paramsPointer) + 0));
      }
    }
  }

  /// <summary>
  /// Object selection is changing.
  /// </summary>
  [System.Obsolete]
  public sealed class ChangeObjectSelectStateArgs : EventArgs
  {
    internal unsafe CRhinoOnChangeObjectSelectState.CParameters* paramsPointer;
    internal unsafe ChangeObjectSelectStateArgs(CRhinoOnChangeObjectSelectState.CParameters* @params) {
      paramsPointer = @params;
    }

    /// <summary>
    /// Currently selected object count before the selection state changes.
    /// </summary>
    public unsafe int ObjectSelectedCount
    {
      get
      {
        int rc = 0;
        {
          rc = *(((int*)paramsPointer) + 0);
        }
        return (rc);
      }
    }
  }

}
#endif
