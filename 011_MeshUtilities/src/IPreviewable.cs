/*
 * Exposes a single list of Rhino line segments that an implementer supplies.
 */
using System.Collections.Generic;

using Rhino.Geometry;

namespace MeshUtilities
{
	internal interface IPreviewable
	{
		List<Line> Lines { get; }
	}
}
