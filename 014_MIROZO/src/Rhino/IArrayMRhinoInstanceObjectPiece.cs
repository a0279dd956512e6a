/*
 * Read-only enumerable array of instance object pieces, with count and capacity available as both
 * properties and methods.
 */
using System;
using System.Collections.Generic;

namespace MIROZO.Rhino
{
	[Obsolete]
	public interface IArrayMRhinoInstanceObjectPiece : System.Collections.IEnumerable
	{
		int m_count
		{
			get;
		}

		int m_capacity
		{
			get;
		}

		int Count();

		int Capacity();

		uint SizeOfArray();

		IRhinoInstanceObjectPiece First();

		IRhinoInstanceObjectPiece Last();

		IRhinoInstanceObjectPiece this[int index]
		{
			get;
		}
	}
}
