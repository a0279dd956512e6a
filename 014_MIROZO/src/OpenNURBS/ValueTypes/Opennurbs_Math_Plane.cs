/*
 * Defines sequential structs for a plane frame and its plane equation, with Size fixing their byte
 * layouts at 128 and 32 bytes.
 */
using System.Runtime.InteropServices;


namespace MIROZO.OpenNURBS.ValueTypes
{
  [StructLayout(LayoutKind.Sequential, Pack = 8, Size = 128)]
  public struct Plane
  {

    public Point3d Origin;
    public Vector3d Xaxis;
    public Vector3d Yaxis; 
    public Vector3d Zaxis; 
    internal PlaneEquation m_equation;
  };

  [StructLayout(LayoutKind.Sequential, Pack = 8, Size = 32)]
  public struct PlaneEquation
  {
    public Vector3d Normal;
    public double Distance;
  };
}
