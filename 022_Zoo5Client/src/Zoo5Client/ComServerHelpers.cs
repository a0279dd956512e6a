using System;
using Microsoft.Win32;

namespace Zoo5Client
{
  /// <summary>
  /// Registration of a class as served by this exe: regasm writes an in-process server entry, which
  /// gives way to LocalServer32.
  /// </summary>
  static class ComServerHelpers
  {
    public static void RegasmRegisterLocalServer(Type t)
    {
      using (var key = Registry.ClassesRoot.CreateSubKey(@"CLSID\" + t.GUID.ToString("B")))
      {
        key.DeleteSubKeyTree("InprocServer32", false);
        using (var server = key.CreateSubKey("LocalServer32"))
          server.SetValue("", t.Assembly.Location);
      }
    }

    public static void RegasmUnregisterLocalServer(Type t)
    {
      Registry.ClassesRoot.DeleteSubKeyTree(@"CLSID\" + t.GUID.ToString("B"), false);
    }
  }
}
