/////////////////////////////////////////////////////////////////////
// Source file for wrapped classes.
//

using System;
using MIROZO.Rhino;
using MIROZO.OpenNURBS;
using System.Runtime.InteropServices;

namespace MIROZO.Rhino
{
internal class MRhDnStringHolder:System.IDisposable
{
  public unsafe ON_wString* m_pEnglish;  // English string
  public unsafe ON_wString* m_pLocal;    // Local string

  public unsafe MRhDnStringHolder()
  {
    m_pEnglish = null;
    m_pLocal = null;
  }

  /// <summary>
  /// Releases each string that is not null by passing it to Module1.fuw and then Module1.delete,
  /// and then clears both fields so that a later call finds nothing left to free.
  /// </summary>
  unsafe void InternalDispose(){
    ON_wString* pEnglish = m_pEnglish;
    if ( null != pEnglish )
    {
      ON_wString* pThis = pEnglish;
      Module1.fuw(pThis);
      Module1.delete(pThis);
    }

    ON_wString* pLocal = m_pLocal;
    if ( null != pLocal )
    {
      ON_wString* pThis = pLocal;
      Module1.fuw(pThis);
      Module1.delete(pThis);
    }

    m_pEnglish = null;
    m_pLocal = null;
      GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Does the same release as InternalDispose but skips GC.SuppressFinalize; this is the path
  /// Dispose takes when bDisposing is false.
  /// </summary>
  unsafe void InternalDisposeFinalizing(){
    ON_wString* pEnglish = m_pEnglish;
    if ( null != pEnglish )
    {
      ON_wString* pThis = pEnglish;
      Module1.fuw(pThis);
      Module1.delete(pThis);
    }

    ON_wString* pLocal = m_pLocal;
    if ( null != pLocal )
    {
      ON_wString* pThis = pLocal;
      Module1.fuw(pThis);
      Module1.delete(pThis);
    }

    m_pEnglish = null;
    m_pLocal = null;
  }

  /// <summary>
  /// bDisposing picks the release path: true runs InternalDispose, which also suppresses
  /// finalization, and false runs InternalDisposeFinalizing.
  /// </summary>
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
  {
    if (bDisposing)
      InternalDispose();
    else
    {
      InternalDisposeFinalizing();
    }
  }
  public void Dispose()
  {
    Dispose(true);
    // Dispose(true) has already suppressed finalization through InternalDispose, so this second
    // suppression changes nothing.
    GC.SuppressFinalize(this);
  }
}

}
