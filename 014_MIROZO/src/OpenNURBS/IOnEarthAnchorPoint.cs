/*
 * Declares read-only data tying a model base point and north and east vectors to an earth
 * latitude, longitude and elevation, with an id, name, description and url strings. Its methods
 * write to an archive and compute a model compass plane and a model-to-earth transform. Each
 * method reports success as a bool and returns its result through a ref argument.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  [System.Obsolete("See Rhino.DocObjects.EarthAnchorPoint for equivalent functionality")]
  public interface IOnEarthAnchorPoint
  {
    [return: MarshalAs(UnmanagedType.U1)]
    bool Write(ref OnBinaryArchive arg1);

    [return: MarshalAs(UnmanagedType.U1)]
    bool GetModelCompass(ref OnPlane model_compass);

    [return: MarshalAs(UnmanagedType.U1)]
    bool GetModelToEarthXform( IOnUnitSystem model_unit_system, ref OnXform model_to_earth );

    double m_earth_basepoint_latitude { get; }
    double m_earth_basepoint_longitude { get; }
    double m_earth_basepoint_elevation { get; }
    int m_earth_basepoint_elevation_zero { get; }

    IOn3dPoint m_model_basepoint { get; }
    IOn3dVector m_model_north { get; }
    IOn3dVector m_model_east { get; }

    Guid m_id { get; }

    string m_name { get; }
    string m_description { get; }
    string m_url { get; }
    string m_url_tag { get; }
  }
}
