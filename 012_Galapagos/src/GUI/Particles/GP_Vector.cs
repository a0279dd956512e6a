namespace Galapagos.GUI.Particles
{
    /// <summary>
    /// Two-dimensional vector (a struct, so arrays hold values and copies are independent).
    /// </summary>
    public struct GP_Vector
    {
        public double X;
        public double Y;

        public GP_Vector(double x, double y)
        {
            X = x;
            Y = y;
        }

        /// <summary>
        /// This skips the square root, so compare it with squared limits. For (3,4) it is 25, not
        /// 5.
        /// </summary>
        public double LengthSquared
        {
            get { return X * X + Y * Y; }
        }

        public static GP_Vector operator +(GP_Vector a, GP_Vector b)
        {
            return new GP_Vector(a.X + b.X, a.Y + b.Y);
        }
        public static GP_Vector operator -(GP_Vector a, GP_Vector b)
        {
            return new GP_Vector(a.X - b.X, a.Y - b.Y);
        }
        /// <summary>
        /// Only scaling by a number is defined; to divide, multiply by 1/f.
        /// </summary>
        public static GP_Vector operator *(GP_Vector a, double f)
        {
            return new GP_Vector(a.X * f, a.Y * f);
        }
    }
}
