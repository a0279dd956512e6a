/*
 * Translates between the Product enum, the display titles stored in its Description attributes,
 * and product GUIDs. Titles are found by reflecting over the enum's fields and comparing
 * case-insensitively. GUIDs come from a static table that the static constructor fills once. Only
 * Brazil20, Flamingo30 and Penguin20 have GUIDs, so every other product resolves to Guid.Empty.
 * Unknown, null or empty input yields Product.None or Guid.Empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace Zoo5Client
{
  static class ZennoTecHelpers
  {
    // Enumeration uses a description and value to save the id.
    // The user preferences in the license manager are saved as names
    // so we want to make sure that the enumeration names are the same 
    // as what is currently being used.
    public enum Product
    {
      [Description("None")]
      None = 0,
      [Description("Bongo 1.0")]
      Bongo10 = 1,
      [Description("Bongo 2.0")]
      Bongo20 = 2,
      [Description("Brazil 2.0")]
      Brazil20 = 3,
      [Description("Flamingo 1.0")]
      Flamingo10 = 4,
      [Description("Flamingo 1.1")]
      Flamingo11 = 5,
      [Description("Flamingo 2.0")]
      Flamingo20 = 6,
      [Description("Flamingo 3.0")]
      Flamingo30 = 7,
      [Description("Penguin 1.0")]
      Penguin10 = 8,
      [Description("Penguin 1.1")]
      Penguin11 = 9,
      [Description("Penguin 2.0")]
      Penguin20 = 10,
      [Description("Rhino 4.0")]
      Rhino40 = 11,
    }

    /// <summary>
    /// Product-to-GUID map; GetProduct(Guid) can only return one of its three keys or None.
    /// </summary>
    static Dictionary<Product, Guid> _productTable;

    static ZennoTecHelpers()
    {
      _productTable = new Dictionary<Product, Guid>();

      _productTable.Add(Product.Brazil20, new Guid("66D400A8-0D44-4511-A9D6-613A4B6E0371"));
      _productTable.Add(Product.Flamingo30, new Guid("20164CFD-558E-49FA-86FB-671443DE7BB2"));
      _productTable.Add(Product.Penguin20, new Guid("39C4EC9E-5404-41C0-95B7-34AE583513CC"));
    }

    /// <summary>
    /// Linear search over the table values; an unmatched id, Guid.Empty included, gives None.
    /// </summary>
    public static Product GetProduct(Guid productId)
    {
      Product rc = Product.None;

      foreach (KeyValuePair<Product, Guid> pair in _productTable)
      {
        Guid id = pair.Value;

        if (productId.Equals(id))
        {
          rc = pair.Key;
          break;
        }
      }

      return rc;
    }

    public static Product GetProduct(string productTitle)
    {
      Product rc = Product.None;

      Type type = typeof(Product);
      // GetFields also returns the enum's value__ instance field, which has no Description, so the
      // null check below skips it.
      FieldInfo[] fields = type.GetFields();

      foreach( FieldInfo field in fields )
      {
        DescriptionAttribute desc = Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) as DescriptionAttribute;
        // A null productTitle never matches, so it yields None. For example, "flamingo 3.0"
        // matches "Flamingo 3.0" and returns Flamingo30.
        if (null != desc && desc.Description.Equals(productTitle, StringComparison.OrdinalIgnoreCase) )
        {
          rc = (Product) field.GetValue(null);
          break;
        }
      }

      return rc;
    }

    public static Guid GetProductId(Product product)
    {
      Guid rc = Guid.Empty;

      // TryGetValue sets rc to Guid.Empty on a miss, so any product outside the table returns
      // Guid.Empty.
      if (_productTable.TryGetValue(product, out rc))
      {
        return rc;
      }

      return Guid.Empty;
    }

    /// <summary>
    /// Looks up the title first, then the id. For example, "Rhino 4.0" resolves to Rhino40, which
    /// has no table entry, so the result is Guid.Empty.
    /// </summary>
    public static Guid GetProductId(string productTitle)
    {
      if ( !string.IsNullOrEmpty(productTitle) )
      {
        Product product = GetProduct(productTitle);

        if (Product.None != product)
        {
          return GetProductId(product);
        }
      }

      return Guid.Empty;
    }

    /// <summary>
    /// Name and version must match exactly apart from case. ("Flamingo", "3.0") gives the
    /// Flamingo30 GUID, while ("Flamingo", "2.0") maps to Flamingo20 and so returns Guid.Empty.
    /// Version "3" matches nothing.
    /// </summary>
    public static Guid GetProductId(string productName, string productVersion)
    {
      if (string.IsNullOrEmpty(productName) || string.IsNullOrEmpty(productVersion))
      {
        return Guid.Empty;
      }

      if (productName.Equals("Bongo", StringComparison.OrdinalIgnoreCase))
      {
        if (productVersion.Equals("2.0", StringComparison.OrdinalIgnoreCase))
          return GetProductId(Product.Bongo20);
        else if (productVersion.Equals("1.0", StringComparison.OrdinalIgnoreCase))
          return GetProductId(Product.Bongo10);
        else
          return Guid.Empty;
      }

      if (productName.Equals("Brazil", StringComparison.OrdinalIgnoreCase))
      {
        if (productVersion.Equals("2.0", StringComparison.OrdinalIgnoreCase))
          return GetProductId(Product.Brazil20);
        else
          return Guid.Empty;
      }

      if (productName.Equals("Flamingo", StringComparison.OrdinalIgnoreCase))
      {
        if (productVersion.Equals("3.0", StringComparison.OrdinalIgnoreCase))
          return GetProductId(Product.Flamingo30);
        else if (productVersion.Equals("2.0", StringComparison.OrdinalIgnoreCase))
          return GetProductId(Product.Flamingo20);
        else if (productVersion.Equals("1.1", StringComparison.OrdinalIgnoreCase))
          return GetProductId(Product.Flamingo11);
        else if (productVersion.Equals("1.0", StringComparison.OrdinalIgnoreCase))
          return GetProductId(Product.Flamingo10);
        else
          return Guid.Empty;
      }

      if (productName.Equals("Penguin", StringComparison.OrdinalIgnoreCase))
      {
        if (productVersion.Equals("2.0", StringComparison.OrdinalIgnoreCase))
          return GetProductId(Product.Penguin20);
        else if (productVersion.Equals("1.1", StringComparison.OrdinalIgnoreCase))
          return GetProductId(Product.Penguin11);
        else if (productVersion.Equals("1.0", StringComparison.OrdinalIgnoreCase))
          return GetProductId(Product.Penguin10);
        else
          return Guid.Empty;
      }

      // This branch expects the name "Rhinoceros", not the "Rhino" used in the enum's title.
      if (productName.Equals("Rhinoceros", StringComparison.OrdinalIgnoreCase))
      {
        if (productVersion.Equals("4.0", StringComparison.OrdinalIgnoreCase))
          return GetProductId(Product.Rhino40);
        else
          return Guid.Empty;
      }

      return Guid.Empty;
    }

    /// <summary>
    /// Returns the Description text, for example "Penguin 2.0" for Penguin20, or the enum name when
    /// the field has no Description.
    /// </summary>
    public static string GetProductTitle(Product product)
    {
      FieldInfo fi = product.GetType().GetField(product.ToString());

      DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);

      if (attributes != null && attributes.Length > 0)
        return attributes[0].Description;
      else
        return product.ToString();
    }
  }
}
