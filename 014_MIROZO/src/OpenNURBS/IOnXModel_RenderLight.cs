/*
 * Obsolete read-only pairing of a light with its object attributes.
 */
using MIROZO.OpenNURBS;
using System;

namespace MIROZO.OpenNURBS
{
	[Obsolete("Use Rhino.FileIO.File3dm for all ONX_Model class functionality")]
	public interface IOnXModel_RenderLight
	{
		IOnLight m_light
		{
			get;
		}

		IOn3dmObjectAttributes m_attributes
		{
			get;
		}
	}
}
