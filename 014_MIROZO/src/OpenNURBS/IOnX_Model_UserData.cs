/*
 * Obsolete read-only pair of a Guid and an IOn3dmGoo value.
 */
using MIROZO.OpenNURBS;
using System;

namespace MIROZO.OpenNURBS
{
	[Obsolete("Use Rhino.FileIO.File3dm for all ONX_Model class functionality")]
	public interface IOnX_Model_UserData
	{
		Guid m_uuid
		{
			get;
		}

		IOn3dmGoo m_goo
		{
			get;
		}
	}
}
