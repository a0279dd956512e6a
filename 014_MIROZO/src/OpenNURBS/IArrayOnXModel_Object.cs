/*
 * Read-only enumerable array of model objects; it has no member that adds, removes or replaces
 * items.
 */
using System;
using System.Collections.Generic;

namespace MIROZO.OpenNURBS
{
	[Obsolete]
	public interface IArrayOnXModel_Object : System.Collections.IEnumerable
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

		IOnXModel_Object First();

		IOnXModel_Object Last();

		IOnXModel_Object this[int index]
		{
			get;
		}
	}
}
