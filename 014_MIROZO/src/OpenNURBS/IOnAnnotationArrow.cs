/*
 * Obsolete arrow geometry that exposes tail and head as fields and as accessors, plus Vector().
 */
using MIROZO.OpenNURBS;
using System;

namespace MIROZO.OpenNURBS
{
	[Obsolete]
	public interface IOnAnnotationArrow : IOnGeometry
	{
		IOn3dPoint m_tail
		{
			get;
		}

		IOn3dPoint m_head
		{
			get;
		}

		On3dVector Vector();

		On3dPoint Head();

		On3dPoint Tail();
	}
}
