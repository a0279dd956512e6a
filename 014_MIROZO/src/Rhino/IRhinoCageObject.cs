/*
 * Adds access to NURBS cage geometry on top of a wireframe object.
 */
using System;

namespace MIROZO.Rhino
{
    [Obsolete]
    public interface IRhinoCageObject : IRhinoWireframeObject
	{
		MIROZO.OpenNURBS.IOnNurbsCage  Cage();
	}
}
