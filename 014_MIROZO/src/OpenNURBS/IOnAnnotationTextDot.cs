/*
 * Point geometry that also carries a read-only text string.
 */
using System;

namespace MIROZO.OpenNURBS
{
	[Obsolete]
	public interface IOnAnnotationTextDot : IOnPoint
	{
		string m_text
		{
			get;
		}
	}
}
