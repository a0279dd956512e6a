/*
 * Read-only view of one user data record: its owner object, a description, a user-data Guid, an
 * application Guid, a copy count and a flag for unknown data. IsValid and Dump take a text log.
 */
using Rhino;
using Rhino.Geometry;
using Rhino.DocObjects;
using Rhino.Input;
using Rhino.Input.Custom;
using Rhino.UI;
using Rhino.DocObjects.Custom;
using Rhino.Commands;
using Rhino.Display;
using Rhino.Geometry.Collections;
using Rhino.Render;

using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  [System.Obsolete("See Rhino.DocObjects.Custom.UserData for equivalent functionality")]
  public interface IOnUserData
  {
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsValid(OnTextLog text_log);
    void Dump(OnTextLog text_log);
    OnObject Owner { get; }
    /// <summary>
    /// Next returns the concrete OnUserData, so records can be walked one after another from a
    /// first one.
    /// </summary>
    OnUserData Next();
    bool IsUnknownUserData { [return: MarshalAs(UnmanagedType.U1)] get; }
    string Description { get; }
    Guid UserdataUuid { get; }
    Guid ApplicationUuid { get; }
    uint UserdataCopycount { get; }
  }
}
