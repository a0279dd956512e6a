/*
 * Describes a licensable product and supplies a fixed catalogue of them. Each entry carries an id,
 * display name, command and manual validation address. GetSidebarImage picks an embedded sidebar
 * picture by product and install status and trims its top strip. GetProducts sets no Prefix, so
 * those entries always fall back to Name when choosing the picture.
 */
using System;
using System.Collections.Generic;
using Eto.Drawing;

namespace InstallLicense.Model
{
    public class Product
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Prefix { get; set; }
        public string Command { get; set; }
        public string ManualValidationUrl { get; set; }

        public Image GetSidebarImage(InstallStatus status)
        {
            // Prefix wins over Name when set. For Name "Rhino", no Prefix, and a status whose enum
            // name is S, the resource is "InstallLicense.Resources.Sidebar_RhinoValidationS.png".
            var fullimage = Bitmap.FromResource(string.Format("InstallLicense.Resources.Sidebar_{0}Validation{1}.png", Prefix ?? Name, status), (System.Reflection.Assembly)null);
            // Drops the top 80 pixel rows, so the image must be taller than 80. A 300-pixel-high
            // picture gives rows 80 to 299, 220 high.
            return fullimage.Clone(new Rectangle(0, 80, fullimage.Width, fullimage.Height - 80));
        }

        /// <summary>
        /// Each enumeration yields new instances. Four entries share the name "Rhino" and differ
        /// only by id.
        /// </summary>
        public static IEnumerable<Product> GetProducts()
        {
            yield return new Product { Id = new Guid("60515F84-8F7F-41DA-801D-1C87E32F88F5"), Name = "Rhino", Command = "Rhinoceros", ManualValidationUrl = "https://www.vendor.example/validate"};
            yield return new Product { Id = new Guid("C806AAF5-9040-4466-99E9-06ACC9DE7FB0"), Name = "Rhino", Command = "Rhinoceros", ManualValidationUrl = "https://www.vendor.example/validate"};
            yield return new Product { Id = new Guid("781B000C-8D0B-4ED3-8EAD-213BDB848F39"), Name = "Rhino", Command = "Rhinoceros", ManualValidationUrl = "https://www.vendor.example/validate"};
            yield return new Product { Id = new Guid("06BB1079-5A56-47A1-AD6D-0B45183D894B"), Name = "Rhino", Command = "Rhinoceros", ManualValidationUrl = "https://www.vendor.example/validate"};
            yield return new Product { Id = new Guid("1ABD5EFC-2C65-11D7-B6F7-0050BABF6BC2"), Name = "Bongo", Command = "Bongo", ManualValidationUrl = "https://www.vendor.example/validate"};
            yield return new Product { Id = new Guid("fd53f8c4-546d-47d1-8820-e66c97645a97"), Name = "Flamingo", Command = "Flamingo", ManualValidationUrl = "https://www.vendor.example/validate"};
        }
    }
}
