/*
 * Obsolete model-object entry: the object, its attributes, a delete flag marshaled as one byte,
 * and a Dump to a text log.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
	[Obsolete("Use Rhino.FileIO.File3dm for all ONX_Model class functionality")]
	public interface IOnXModel_Object
	{
		bool m_bDeleteObject
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		IOnObject m_object
		{
			get;
		}

		IOn3dmObjectAttributes m_attributes
		{
			get;
		}

		void Dump(OnTextLog arg1);
	}
}
