/*
 * Declares read-only access to a group's name, index and Guid id. The name can be read either as a
 * return value or through a ref string.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  [System.Obsolete("See Rhino.DocObjects.Tables.GroupTable for equivalent functionality")]
  public interface IOnGroup : IOnObject
  {
    void GetGroupName( ref string arg1 );

    string GroupName();

    int GroupIndex();

    string m_group_name { get; }

    int m_group_index { get; }

    Guid m_group_id { get; }
  }
}
