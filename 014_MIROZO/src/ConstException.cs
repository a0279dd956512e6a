global using ConstException = RhinoCommon.ConstException;
using System;

namespace RhinoCommon
{
  /// <summary>
  /// Thrown when a member that changes an object is called on a read-only (const) wrapper.
  /// </summary>
  public class ConstException : Exception
  {
    public ConstException(string className, string methodName)
      : base(className + "." + methodName + " cannot be called on a const object") { }
  }
}
