/*
 * Declares two obsolete, enumerable array interfaces, one for mesh objects and one for object
 * references. Each exposes count and capacity both as properties and as methods, along with a byte
 * size, first and last accessors and an indexer.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using MIROZO.OpenNURBS;
using MIROZO.OpenNURBS.ValueTypes;

namespace MIROZO.Rhino
{
  #region General

  [Obsolete]
  public interface IArrayMRhinoObjectMesh : IEnumerable
  {
    int m_count { get; }
    int m_capacity {
      get;
    }

    int Count();

    int Capacity();

    /// <summary>
    /// SizeOfArray returns a uint, while Count and Capacity return int.
    /// </summary>
    uint SizeOfArray();

    IRhinoObjectMesh First();

    IRhinoObjectMesh Last();

    /// <summary>
    /// The indexer is get-only, so callers can read elements through this interface but cannot
    /// replace them.
    /// </summary>
    IRhinoObjectMesh this[int index]
    {
      get;
    }
  }

  #endregion General


  [Obsolete]
  public interface IArrayMRhinoObjRef : IEnumerable
  {
    int Count();

    int Capacity();

    uint SizeOfArray();

    IRhinoObjRef First();

    IRhinoObjRef Last();

    IRhinoObjRef this[int index]
    {
      get;
    }

    int m_count
    {
      get;
    }

    int m_capacity
    {
      get;
    }
  }
}
