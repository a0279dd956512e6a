using System;
using MIROZO.OpenNURBS;

namespace MIROZO.Rhino
{
    /// <summary>
    /// Legacy brep document object. Brep() returns a copy, so edits to it do not change the object.
    /// </summary>
    [Obsolete("See Rhino.DocObjects.BrepObject for equivalent functionality")]
    public interface IRhinoBrepObject : IRhinoObject
	{
		/// <summary>
		/// The Brep() function returns a copy of the brep geometry and
		/// attributes associated with this object.

		/// </summary>
		MIROZO.OpenNURBS.IOnBrep Brep();
	}
}
