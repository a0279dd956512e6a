/*
 * Read-only, enumerable view of an instance-definition array. Count and capacity appear both as
 * properties and as methods, and items are reached through First, Last or the indexer.
 */
using System;
using System.Collections.Generic;

namespace MIROZO.OpenNURBS
{
	[Obsolete]
	public interface IArrayOnInstanceDefinition : System.Collections.IEnumerable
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

		IOnInstanceDefinition First();

		IOnInstanceDefinition Last();

		IOnInstanceDefinition this[int index]
		{
			get;
		}
	}
}
