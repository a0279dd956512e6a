/*
 * Surface tree that is itself a tree node, with validity checks taking an optional log and
 * surface, and access to root, first and last leaves.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS {

  [ObsoleteAttribute()]
  public interface IOnSurfaceTree : MIROZO.OpenNURBS.IOnSurfaceTreeNode
  {
    [return: MarshalAs (UnmanagedType.U1 )]
    bool IsValid();
    [return: MarshalAs (UnmanagedType.U1 )]
    bool IsValid(OnTextLog text_log);
    [return: MarshalAs (UnmanagedType.U1 )]
    bool IsValid(OnTextLog text_log, IOnSurface surface);
    OnSurfaceTreeNode Root();
    OnSurfaceTreeNode FirstLeaf();
    OnSurfaceTreeNode LastLeaf();
  };

}
