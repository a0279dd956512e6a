/*
 * Defines option sets for edge formation ranges, extrude axes, and append events, polygon sizes
 * and modes.
 */
namespace MeshUtilities
{
	public enum EEdgeFormationType
	{
		LoopFull,
		LoopRange,
		RingFull,
		RingRange
	}

	internal enum ExtrudeDirection
	{
		Free,
		X,
		Y,
		Z
	}

	internal enum AppendEventType
	{
		PointPick,
		EdgePick,
		ChainStart,
	}

	internal enum AppendPolygonType
	{
		Triangle,
		Quad,
		Ngon
	}

	internal enum AppendMode
	{
		Point,
		Edge,
		Chain
	}
}
