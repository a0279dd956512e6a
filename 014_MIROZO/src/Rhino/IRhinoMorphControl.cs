/*
 * Declares an obsolete wireframe document object exposing its OpenNURBS morph control.
 */
using System;
using MIROZO.OpenNURBS;
namespace MIROZO.Rhino
{
[Obsolete("See Rhino.DocObjects.MorphControlObject for equivalent functionality")]
public unsafe interface IRhinoMorphControl : IRhinoWireframeObject
{
#region methods

IOnMorphControl Control();

#endregion
}
}
