/*
 * Declares an obsolete document light exposing its OpenNURBS light, light index, and sort and
 * remap indices.
 */
using System;
using MIROZO.OpenNURBS;
namespace MIROZO.Rhino
{
[Obsolete("See Rhino.DocObjects.LightObject for equivalent functionality")]
public unsafe interface IRhinoLight : IRhinoObject
{
#region methods

int m_sort_index { get; }
int m_remap_index { get; }

IOnLight Light();
int LightIndex();

#endregion
}
}
