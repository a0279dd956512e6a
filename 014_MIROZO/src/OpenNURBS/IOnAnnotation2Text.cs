/*
 * Obsolete contract that exposes only a text rectangle as a System.Drawing Rectangle.
 */
using System;
using System.Drawing;

namespace MIROZO.OpenNURBS
{
	[Obsolete]
	public interface IOnAnnotation2Text
	{
		Rectangle m_rect
		{
			get;
		}
	}
}
