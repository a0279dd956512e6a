/*
 * Plain data holders: a uniform's name and type, a vertex attribute's name, location and type, and
 * a four-float value struct. None of them contains logic beyond storing values.
 */
namespace CurveComponents.GLShader
{
    internal class UniformDescription
    {
        public string Name { get; set; }
        public string DataType { get; set; }
    }

    internal struct Vec4
    {
        public float m_a;
        public float m_b;
        public float m_c;
        public float m_d;
        public Vec4(float a, float b, float c, float d)
        {
            m_a = a;
            m_b = b;
            m_c = c;
            m_d = d;
        }
    }

    internal class AttributeDescription
    {
        public string Name { get; set; }
        public int Location { get; set; }
        public string DataType { get; set; }
    }
}
