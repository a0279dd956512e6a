/*
 * Adapts an MRhinoObjectIterator to the non-generic IEnumerator: the first MoveNext calls First(),
 * later ones call Next(), and enumeration ends when the iterator yields null. An index of -1 marks
 * "not started", and Current throws before the start or after the end.
 */
using System;
using System.Collections;
using MIROZO.Rhino;

internal class MRhinoObjectIteratorEnumerator : IEnumerator
{
  public MRhinoObjectIterator m_iter;
  public int m_index;
  public MRhinoObject m_current;
  
  public MRhinoObjectIteratorEnumerator(MRhinoObjectIterator iter)
  {
    m_iter = iter;
    m_index = -1;
    m_current = null;
  }

  virtual public bool MoveNext()
  {
    // Reset sets m_index back to -1, so the next MoveNext restarts with First().
    if (m_index == -1)
    {
      m_current = (MRhinoObject)m_iter.First();
    }
    else
    {
      m_current = (MRhinoObject)m_iter.Next();
    }
    m_index++;

    byte rc;
    if (m_current == null)
      rc = 0;
    else
      rc = 1;
    return 0 != rc;
  }

  virtual public object Current
  {
    get
    {
      if (-1 != m_index)
      {
        MRhinoObject current = m_current;
        if (current != null)
          return current;
      }
      // Reached before the first MoveNext or once the iterator has returned null.
      throw new InvalidOperationException();
    }
  }

  virtual public void Reset()
  {
    m_index = -1;
    m_current = null;
  }
}
