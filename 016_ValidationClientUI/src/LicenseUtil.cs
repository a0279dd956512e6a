/*
 * Lazily loads a helper assembly that sits beside the executing assembly and caches one type from
 * it in a static field, so later reads of the property skip the load.
 */
using System;
using System.IO;
using System.Reflection;

namespace ValidationClient.UI
{
  internal static class LicenseUtil
  {
    private static Type m_products_util;
    private static Type util
    {
      get
      {
        if (m_products_util == null)
        {
          string dirname = System.Reflection.Assembly.GetExecutingAssembly().Location;
          dirname = System.IO.Path.GetDirectoryName(dirname);

          string filename = "";

          // IntPtr.Size is 8 in a 64-bit process and 4 in a 32-bit one, so the loaded DLL matches
          // the process bitness.
          if (System.IntPtr.Size == 8)
          {
            filename = System.IO.Path.Combine(dirname, "TelteRaProductsUtil64.dll");
          }
          else
          {
            filename = System.IO.Path.Combine(dirname, "TelteRaProductsUtil32.dll");
          }

          var util_dll = System.Reflection.Assembly.LoadFrom(filename);
          // If GetType finds no such type, the field stays null and the next read loads again.
          m_products_util = util_dll.GetType("TelteRaProductsUtil.Util");
        }

        return m_products_util;
      }
    }
  }
}
