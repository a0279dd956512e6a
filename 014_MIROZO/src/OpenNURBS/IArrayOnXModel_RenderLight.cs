/*
 * Read-only enumerable array of render lights, reached by index or First/Last, with getters for
 * count and capacity.
 */
using System;
using System.Collections.Generic;

namespace MIROZO.OpenNURBS
{
	[Obsolete]
	public interface IArrayOnXModel_RenderLight : System.Collections.IEnumerable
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

		IOnXModel_RenderLight First();

		IOnXModel_RenderLight Last();

		IOnXModel_RenderLight this[int index]
		{
			get;
		}
	}
}
