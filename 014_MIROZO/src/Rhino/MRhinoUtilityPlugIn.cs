/*
 * Abstract base for utility plug-ins that adds a disposal step to the plug-in base: disposing runs
 * the empty ReleaseManagedResources hook, then base disposal inside finally, so base cleanup still
 * runs if the hook throws.
 */
using System.Runtime.InteropServices;
using System;
using MIROZO.OpenNURBS;
using MIROZO.Rhino;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace MIROZO.Rhino
{
 [ System.Obsolete("See Rhino.PlugIns.PlugIn for equivalent functionality") ]
 public abstract class MRhinoUtilityPlugIn : MRhinoPlugIn, IRhinoUtilityPlugIn
 {
  private void ReleaseManagedResources() { }
  
  
  [ HandleProcessCorruptedStateExceptions ] protected override void
  Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing)
  {
   if (disposing)
    {
     try
      {
       this.ReleaseManagedResources() ;
      }
     finally
      {
       base.Dispose(true) ;
      }
    }
   else
    {
     base.Dispose(false) ;
    }
  }
  
 }
}
