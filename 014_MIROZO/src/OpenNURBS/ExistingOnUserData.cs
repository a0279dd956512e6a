using System;

namespace MIROZO.OpenNURBS
{
  /// <summary>
  /// Use this subclass of On_UserData to reference actual objects in Rhino
  /// (such as V5 UserData classes, VRHLight/VRHDecal Shader classes)
  /// </summary>
  [Obsolete("See Rhino.DocObjects.Custom.UserData for equivalent functionality")]
  class ExistingOnUserData : OnUserData
  {
    /// <summary>
    /// Passes the pointer, delete flag and owner straight to the base; this class adds no state of
    /// its own.
    /// </summary>
    public unsafe ExistingOnUserData(ON_UserData* ptr, bool bDoDelete, object owner)
      : base(ptr, bDoDelete, owner)
    {
    }

    /// <summary>
    /// This is here so if this class is used to wrap an actual object in Rhino (such as VRHLight)
    /// It won't harm the actual object when it gets destroyed. Empty body is exactly what you want.
    /// </summary>
    /// <param name="other"></param>
    public override void CopyFrom(OnUserData other)
    {
      // Empty, see comment above.
    }
  }
}
