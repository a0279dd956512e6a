/*
 * Wraps a CoordinateMask enum value as Grasshopper data so that it can flow along wires and be
 * saved. Any value except Unset counts as valid. CastFrom accepts an enum value, anything
 * Grasshopper can convert to an integer, or text whose x, y and z letters give the mask by their
 * order. CastTo hands out the enum or its integer value. Write stores the mask as an integer under
 * CMask, and Read accepts that key or a Mask key mapped through a fixed table.
 */
using System;

using Grasshopper;
using GH_IO.Serialization;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;

namespace VectorComponents.PointComponents
{
    public class CoordinateMaskType : GH_Goo<CoordinateMask>
    {

        public CoordinateMaskType()
        {
        }

        public CoordinateMaskType(CoordinateMask value)
        {
            Value = value;
        }

        public CoordinateMaskType(CoordinateMaskType other)
        {
            // Copies the value directly; because it is an enum, the duplicate shares nothing with
            // the source.
            m_value = other.m_value;
        }

        public override IGH_Goo Duplicate()
        {
            return new CoordinateMaskType(this);
        }

        public override bool IsValid
        {
            get
            {
                // Unset is the only invalid state, and CastFrom returns this check after parsing
                // text.
                return !(m_value == CoordinateMask.Unset);
            }
        }

        public override string TypeDescription
        {
            get
            {
                return "A mask for point coordinates";
            }
        }

        public override string TypeName
        {
            get
            {
                return "Coordinate Mask";
            }
        }

        public override string ToString()
        {
            return m_value.ToString();
        }

        public override bool CastTo<Q>(ref Q target)
        {
            // Because of this order, a target of object or of the enum type receives the enum
            // itself. Only targets that cannot take the enum but do accept an int, such as int,
            // get its integer value.
            if (typeof(Q).IsAssignableFrom(typeof(CoordinateMask)))
            {
                object value = m_value;
                target = (Q)value;
                return true;
            }
            else if (typeof(Q).IsAssignableFrom(typeof(int)))
            {
                // The cast to object boxes the value so it can be converted to the generic Q.
                object value = (int)m_value;
                target = (Q)value;
                return true;
            }
            else
            {
                return false;
            }
        }

        public override bool CastFrom(object source)
        {
            if (source == null)
            {
                return false;
            }
            string str = null;
            if (source is CoordinateMask)
            {
                m_value = (CoordinateMask)source;
                return true;
            }
            else if (GH_Convert.ToInt32(source, out int gH_val, GH_Conversion.Both))
            {
                try
                {
                    m_value = (CoordinateMask)gH_val;
                }
                catch (Exception)
                {
                    return false;
                }
                return true;
            }
            else if (GH_Convert.ToString_Primary(source, ref str))
            {
                // The text path resets m_value first, so a failed parse leaves the mask Unset.
                m_value = CoordinateMask.Unset;
                int xi = -1;
                int yi = -1;
                int zi = -1;
                // Records the position of each of x, y and z, ignoring case. Any other character
                // is skipped, and a second occurrence of the same letter rejects the whole string.
                // For example, xyx fails, while "x, z" gives xi 0 and zi 3.
                for (int i = 0, loopTo = str.Length - 1; i <= loopTo; i++)
                {
                    if (str[i] == 'x' || str[i] == 'X')
                    {
                        if (xi >= 0)
                        {
                            return false;
                        }
                        xi = i;
                    }
                    else if (str[i] == 'y' || str[i] == 'Y')
                    {
                        if (yi >= 0)
                        {
                            return false;
                        }
                        yi = i;
                    }
                    else if (str[i] == 'z' || str[i] == 'Z')
                    {
                        if (zi >= 0)
                        {
                            return false;
                        }
                        zi = i;
                    }
                    else
                    {
                        continue;
                    }
                }
                // Chooses the mask from which letters were found and in what order they appeared.
                // Example: zy has no x, with zi 0 and yi 1, so yi < zi is false and the result is
                // ZY; Y-X-Z gives yi 0, xi 2, zi 4 and so YXZ.
                if (xi < 0)
                {
                    if (yi < 0)
                    {
                        if (zi < 0)
                        {
                            // Text with none of the three letters leaves Unset, so CastFrom
                            // returns false.
                            m_value = CoordinateMask.Unset;
                        }
                        else
                        {
                            m_value = CoordinateMask.Z;
                        }
                    }
                    else if (zi < 0)
                    {
                        m_value = CoordinateMask.Y;
                    }
                    else if (yi < zi)
                    {
                        m_value = CoordinateMask.YZ;
                    }
                    else
                    {
                        m_value = CoordinateMask.ZY;
                    }
                }
                else if (yi < 0)
                {
                    if (zi < 0)
                    {
                        m_value = CoordinateMask.X;
                    }
                    else if (xi < zi)
                    {
                        m_value = CoordinateMask.XZ;
                    }
                    else
                    {
                        m_value = CoordinateMask.ZX;
                    }
                }
                else if (zi < 0)
                {
                    if (xi < yi)
                    {
                        m_value = CoordinateMask.XY;
                    }
                    else
                    {
                        m_value = CoordinateMask.YX;
                    }
                }
                else if (xi < yi && yi < zi)
                {
                    m_value = CoordinateMask.XYZ;
                }
                else if (xi < zi && zi < yi)
                {
                    m_value = CoordinateMask.XZY;
                }
                else if (yi < xi && xi < zi)
                {
                    m_value = CoordinateMask.YXZ;
                }
                else if (yi < zi && zi < xi)
                {
                    m_value = CoordinateMask.YZX;
                }
                else if (zi < xi && xi < yi)
                {
                    m_value = CoordinateMask.ZXY;
                }
                else if (zi < yi && yi < xi)
                {
                    m_value = CoordinateMask.ZYX;
                }
                // Success depends only on whether a mask was set, which fails only when no letter
                // was found.
                return IsValid;
            }
            else
            {
                return false;
            }
        }

        public override bool Write(GH_IWriter writer)
        {
            // Stores the raw enum integer under CMask, the key that Read casts straight back.
            writer.SetInt32("CMask", (int)m_value);
            return true;
        }

        public override bool Read(GH_IReader reader)
        {
            // A Mask entry is checked first and translated through the explicit table below;
            // integers the table does not list leave m_value unchanged.
            if (reader.ItemExists("Mask"))
            {
                int gh_val = 0;
                reader.TryGetInt32("Mask", ref gh_val);
                switch (gh_val)
                {
                    case 0:
                        {
                            m_value = CoordinateMask.Unset;
                            break;
                        }
                    case 1:
                        {
                            m_value = CoordinateMask.X;
                            break;
                        }
                    case 2:
                        {
                            m_value = CoordinateMask.Y;
                            break;
                        }
                    case 4:
                        {
                            m_value = CoordinateMask.Z;
                            break;
                        }
                    case 3:
                        {
                            m_value = CoordinateMask.XY;
                            break;
                        }
                    case 5:
                        {
                            m_value = CoordinateMask.XZ;
                            break;
                        }
                    case 6:
                        {
                            m_value = CoordinateMask.YZ;
                            break;
                        }
                    case 7:
                        {
                            m_value = CoordinateMask.XYZ;
                            break;
                        }
                }
            }
            else if (reader.ItemExists("CMask"))
            {
                int gh_val = 0;
                reader.TryGetInt32("CMask", ref gh_val);
                // A CMask entry is cast straight back to the enum, matching what Write stores.
                m_value = (CoordinateMask)gh_val;
            }
            // Returns true even when neither key is present, leaving m_value as it was.
            return true;
        }
    }
}
