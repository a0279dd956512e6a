/*
 * Read-only grip type, count and index list, whose indexer other .NET languages see as m_cv_count.
 */
using System;
using MIROZO.OpenNURBS;

namespace MIROZO.Rhino
{
   	[Obsolete]
	public interface IRhinoCopyGripsHelper
	{
		IRhinoGripObject.GRIP_TYPE m_grip_type
		{
			get;
		}
		int m_grip_count
		{
			get;
		}
		[System.Runtime.CompilerServices.IndexerName("m_cv_count")]
		int this[int index1]
		{
			get;
		}
		MIROZO.OpenNURBS.IArrayint m_cv_grip_index
		{
			get;
		}
	}
}
