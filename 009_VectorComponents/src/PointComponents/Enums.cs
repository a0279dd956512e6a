/*
 * Two axis-selection enums: CoordinateMask numbers all fifteen ordered choices of axes from 1 to
 * 15, while CoordinateMaskLegacy uses bit flags, so XY is X|Y (3).
 */
using System;

namespace VectorComponents.PointComponents
{
    public enum CoordinateMask
    {
        Unset = 0,
        X = 1,
        XY = 2,
        XZ = 3,
        XYZ = 4,
        XZY = 5,
        Y = 6,
        YX = 7,
        YZ = 8,
        YXZ = 9,
        YZX = 10,
        Z = 11,
        ZX = 12,
        ZY = 13,
        ZXY = 14,
        ZYX = 15
    }

    [Flags()]
    public enum CoordinateMaskLegacy
    {
        None = 0,
        X = 1,
        Y = 2,
        Z = 4,
        XY = 3,
        XZ = 5,
        YZ = 6,
        XYZ = 7
    }
}
