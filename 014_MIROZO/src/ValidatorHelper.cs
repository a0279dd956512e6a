/*
 * Holds a validator pointer, product id and title, returns the id and title through getters, and
 * imports DestroyIcon from user32.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Rhino;

class ValidatorHelper
{
 /// <summary>
 /// Declaring a raw pointer field needs the project built with unsafe code enabled.
 /// </summary>
 public unsafe CRhinoLicenseValidator* m_pValidator;
 public bool m_bCoreRhino = false;
 public Guid m_product_id = Guid.Empty;
 public string m_product_title;

 [DllImport("user32.dll", CharSet = CharSet.Auto)]
 public static extern bool DestroyIcon(IntPtr handle);

 public Guid ProductId()
 {
   return m_product_id;
 }
 public string ProductTitle()
 {
   return m_product_title;
 }
}
