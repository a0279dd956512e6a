/*
 * Annotation that also reports its font face, font weight and text height.
 */
using System;

namespace MIROZO.OpenNURBS
{
	[Obsolete]
	public interface IOnTextEntity : IOnAnnotation
	{
		string FaceName();

		int FontWeight();

		double Height();
	}
}
