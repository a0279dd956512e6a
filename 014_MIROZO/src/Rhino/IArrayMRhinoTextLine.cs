/*
 * Read-only enumerable array of text lines, read by index or through First and Last.
 */
using System;
using System.Collections.Generic;

namespace MIROZO.Rhino
{
	[Obsolete]
	public interface IArrayMRhinoTextLine : System.Collections.IEnumerable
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

		IRhinoTextLine First();

		IRhinoTextLine Last();

		IRhinoTextLine this[int index]
		{
			get;
		}
	}
}
