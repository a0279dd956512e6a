/*
 * Declares an obsolete profile context that adds only an INI file name accessor.
 */
using System;
using MIROZO.OpenNURBS;
namespace MIROZO.Rhino
{
[Obsolete("See Rhino.PersistentSettings for equivalent functionality")]
public unsafe interface IRhinoIniProfileContext : IRhinoProfileContext
{

string IniFileName();

}
}
