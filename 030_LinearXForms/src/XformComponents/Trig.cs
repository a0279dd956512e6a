using System;
using System.Collections.Generic;
using System.Linq;
using RG = Rhino.Geometry;

namespace XformComponents
{
    /// <summary>
    /// Represents a 2D triangle.
    /// </summary>
    public class Trig
    {
        /// <summary>
        /// Represents a triangle whose angles A, B, C and edges P, Q, R are each known or NaN;
        /// solving fills in NaN entries from the known ones.
        /// </summary>
        const double Pi = Math.PI;
        const double TwoPi = Math.PI * 2.0;
        const double HalfPi = Math.PI * 0.5;

        #region [constructors and accessors]

        /// <summary>
        /// Creates an empty trigonometry structure.
        /// </summary>
        public Trig()
        {
            A = double.NaN;
            B = double.NaN;
            C = double.NaN;

            P = double.NaN;
            Q = double.NaN;
            R = double.NaN;
        }

        /// <summary>
        /// Creates a new trigonometric structure.
        /// Angles are given in radians.
        /// </summary>
        /// <param name="a">Angle A in radians, or NaN.</param>
        /// <param name="b">Angle B in radians, or NaN.</param>
        /// <param name="c">Angle C in radians, or NaN.</param>
        /// <param name="p">Edge of length P, or NaN.</param>
        /// <param name="q">Edge of length Q, or NaN.</param>
        /// <param name="r">Edge of length R, or NaN.</param>
        public Trig(double a, double b, double c, double p, double q, double r)
        {
            A = a; B = b; C = c;
            P = p; Q = q; R = r;
        }

        /// <summary>
        /// Gets or sets angle A in radians.
        /// This will be valid if it is not double.NaN.
        /// </summary>
        public double A { get; set; }

        /// <summary>
        /// Gets or sets angle B in radians.
        /// This will be valid if it is not double.NaN.
        /// </summary>
        public double B { get; set; }

        /// <summary>
        /// Gets or sets angle C in radians.
        /// This will be valid if it is not double.NaN.
        /// </summary>
        public double C { get; set; }

        /// <summary>
        /// Gets or sets edge P length.
        /// This will be valid if it is not double.NaN.
        /// </summary>
        public double P { get; set; }

        /// <summary>
        /// Gets or sets edge Q length.
        /// This will be valid if it is not double.NaN.
        /// </summary>
        public double Q { get; set; }

        /// <summary>
        /// Gets or sets edge R length.
        /// This will be valid if it is not double.NaN.
        /// </summary>
        public double R { get; set; }

        /// <summary>
        /// Gets a value indicating whether angle A is given.
        /// </summary>
        public bool IsA => !double.IsNaN(A);

        /// <summary>
        /// Gets a value indicating whether angle B is given.
        /// </summary>
        public bool IsB => !double.IsNaN(B);

        /// <summary>
        /// Gets a value indicating whether angle C is given.
        /// </summary>
        public bool IsC => !double.IsNaN(C);

        /// <summary>
        /// Gets a value indicating whether angle A is right.
        /// </summary>
        public bool IsARight
        {
            get
            {
                if (double.IsNaN(A)) return false;
                var d = Math.Abs(A - HalfPi);
                // The tolerance is far below double precision near HalfPi, so only an exact HalfPi
                // counts as right.
                return d < 1.0e-64;
            }
        }

        /// <summary>
        /// Gets a value indicating whether angle B is right.
        /// </summary>
        public bool IsBRight
        {
            get
            {
                if (double.IsNaN(B)) return false;
                var d = Math.Abs(B - HalfPi);
                return d < 1.0e-64;
            }
        }

        /// <summary>
        /// Gets a value indicating whether angle C is right.
        /// </summary>
        public bool IsCRight
        {
            get
            {
                if (double.IsNaN(C)) return false;
                var d = Math.Abs(C - HalfPi);
                return d < 1.0e-64;
            }
        }

        /// <summary>
        /// Gets a value indicating whether Edge P is given.
        /// </summary>
        public bool IsP => !double.IsNaN(P);

        /// <summary>
        /// Gets a value indicating whether Edge Q is given.
        /// </summary>
        public bool IsQ => !double.IsNaN(Q);

        /// <summary>
        /// Gets a value indicating whether Edge R is given.
        /// </summary>
        public bool IsR => !double.IsNaN(R);

        /// <summary>
        /// Gets a value indicating whether all angles and all edges are given.
        /// </summary>
        public bool IsAll => IsABC && IsPQR;

        /// <summary>
        /// Gets a value indicating whether Angles A, B and C are given.
        /// </summary>
        public bool IsABC => IsA && IsB && IsC;

        /// <summary>
        /// Gets a value indicating whether Edges P, Q and R are given.
        /// </summary>
        public bool IsPQR => IsP && IsQ && IsR;

        #endregion

        /// <summary>
        /// Validate this triangle for any variables that are out of range.
        /// </summary>
        /// <returns>An array of error messages, or empty if this triangle is considered valid.</returns>
        public string[] Validate()
        {
            // Validate normalises angles in place as a side effect, so calling it alters A, B and
            // C even when errors are returned.
            var list = new List<string>();
            if (IsP && P == 0) list.Add("P edge length is set to zero which precludes a valid triangle.");
            if (IsP && P < 0) list.Add("P edge length is negative which precludes a valid triangle.");

            if (IsQ && Q == 0) list.Add("Q edge length is set to zero which precludes a valid triangle.");
            if (IsQ && Q < 0) list.Add("Q edge length is negative which precludes a valid triangle.");

            if (IsR && R == 0) list.Add("R edge length is set to zero which precludes a valid triangle.");
            if (IsR && R < 0) list.Add("R edge length is negative which precludes a valid triangle.");

            // The triangle inequality is only checked when all three edges are given; equality, as
            // in P == Q + R, is not reported.
            if (IsPQR)
            {
                if (P > Q + R) list.Add("P edge length is larger than Q and R combined, which precludes a valid triangle.");
                if (Q > P + R) list.Add("Q edge length is larger than P and R combined, which precludes a valid triangle.");
                if (R > P + Q) list.Add("R edge length is larger than P and Q combined, which precludes a valid triangle.");
            }

            // Angles are wrapped into 0..2π before the zero checks, so an input of exactly 2π or
            // -2π becomes 0 for C but stays 2π for A and B, whose upper loop uses > instead of >=.
            if (IsA)
            {
                while (A < 0) A += TwoPi;
                while (A > TwoPi) A -= TwoPi;
            }
            if (IsB)
            {
                while (B < 0) B += TwoPi;
                while (B > TwoPi) B -= TwoPi;
            }
            if (IsC)
            {
                while (C < 0) C += TwoPi;
                while (C >= TwoPi) C -= TwoPi;
            }

            if (IsA && A == 0) list.Add("Alpha angle is set to zero which precludes a valid triangle.");
            if (IsB && B == 0) list.Add("Beta angle is set to zero which precludes a valid triangle.");
            if (IsC && C == 0) list.Add("Gamma angle is set to zero which precludes a valid triangle.");

            if (IsABC)
            {
                // Equality with Pi is tested within 1e-12 to absorb floating-point rounding in the
                // sum.
                var d = Math.Abs(Pi - (A + B + C));
                if (d > 1.0e-12)
                    list.Add("Alpha, Beta and Gamma angles do not sum up to Pi, which precludes a valid triangle.");
            }
            else
            {
                // With only two angles known, their sum alone must not exceed Pi; a sum of exactly
                // Pi still passes and leaves a zero third angle.
                if (IsA && IsB && A + B > Pi) list.Add("Alpha and Beta angles sum up to more than Pi, which precludes a valid triangle.");
                if (IsA && IsC && A + C > Pi) list.Add("Alpha and Gamma angles sum up to more than Pi, which precludes a valid triangle.");
                if (IsB && IsC && B + C > Pi) list.Add("Beta and Gamma angles sum up to more than Pi, which precludes a valid triangle.");
            }

            return list.ToArray();
        }

        /// <summary>
        /// Solves a triangle given three edges and three angles.
        /// If an exception was generated (because of a malformed triangle)
        /// the input parameters will not be altered.
        /// If the input triangle was already solved, it will be returned unaltered.
        /// </summary>
        /// <param name="a">Triangle Angle A. Set to double.NaN if not given and solved.</param>
        /// <param name="b">Triangle Angle B. Set to double.NaN if not given and solved.</param>
        /// <param name="c">Triangle Angle C. Set to double.NaN if not given and solved.</param>
        /// <param name="p">Triangle Edge P. Set to double.NaN if not given and solved.</param>
        /// <param name="q">Triangle Edge Q. Set to double.NaN if not given and solved.</param>
        /// <param name="r">Triangle Edge R. Set to double.NaN if not given and solved.</param>
        /// <exception cref="System.InvalidOperationException">Triangle is malformed.</exception>
        public static void SolveTriangle(ref double a, ref double b, ref double c, ref double p, ref double q, ref double r)
        {
            // Make a backup copy.
            var tmp = new Trig();
            // Solving a separate instance keeps the caller's values untouched if SolveAll throws
            // partway through.
            tmp.A = a; tmp.B = b; tmp.C = c;
            tmp.P = p; tmp.Q = q; tmp.R = r;

            // Solve the backup copy.
            // This might throw an exception.
            // Pass any exception to the caller.
            tmp.SolveAll();

            // No exception was generated, so it's safe
            // to push the new values to the input variables.
            a = tmp.A; b = tmp.B; c = tmp.C;
            p = tmp.P; q = tmp.Q; r = tmp.R;
        }

        /// <summary>
        /// Solves all missing triangle variables.
        /// </summary>
        public bool SolveAll()
        {
            // Each pass applies one rule that adds values, then restarts so later rules see them;
            // the loop stops once all six are known or no rule adds anything. Every rule only
            // fills NaN entries, so the loop always ends.
            while (true)
            {
                if (IsAll) return true;

                if (!IsABC)
                {
                    // Angles from angles is tried first because it needs no edges and cannot
                    // throw.
                    if (SolveAnglesFromAngles()) continue;
                    if (SolveAnglesFromEdges()) continue;
                }

                if (!IsPQR)
                {
                    if (SolveEdgesFromPartial()) continue;
                    if (SolveEdgesFromSineRule()) continue;
                }

                break;
            }

            // Returns false when the given values are too few to determine every entry; the
            // partial results stay set.
            return false;
        }

        /// <summary>
        /// Fills the single missing angle from the fact that the angles of a triangle sum to Pi.
        /// Example: B = 1.0 and C = 1.0 give A = Pi - 2.0.
        /// </summary>
        bool SolveAnglesFromAngles()
        {
            if (!IsA && IsB && IsC)
            {
                A = Pi - (B + C); return true;
            }

            if (IsA && !IsB && IsC)
            {
                B = Pi - (A + C); return true;
            }

            if (IsA && IsB && !IsC)
            {
                C = Pi - (A + B); return true;
            }

            return false;
        }

        /// <summary>
        /// Law of cosines; needs all three edges and fills every missing angle in one call.
        /// </summary>
        bool SolveAnglesFromEdges()
        {
            if (!IsPQR) return false;

            var anything = false;

            if (!IsA)
            {
                // https://en.wikipedia.org/wiki/Solution_of_triangles#Three_sides_given:_SSS
                // cos(α) = (b² + c² − a²) / 2bc

                double par = (Q * Q + R * R - P * P) / (2 * Q * R);
                // A cosine outside -1..1 means no triangle has these edges, so this throws rather
                // than letting Acos return NaN, which would keep the loop from finishing.
                if (par < -1.0 || par > 1.0) throw new System.InvalidOperationException("The edge lengths do not represent a valid triangle");

                A = Math.Acos(par);
                anything = true;
            }

            if (!IsB)
            {
                // https://en.wikipedia.org/wiki/Solution_of_triangles#Three_sides_given:_SSS
                // cos(β) = (a² + c² − b²) / 2ac

                var par = (P * P + R * R - Q * Q) / (2 * P * R);
                if (par < -1.0 || par > 1.0) throw new System.InvalidOperationException("The edge lengths do not represent a valid triangle");

                B = Math.Acos(par);
                anything = true;
            }

            if (!IsC)
            {
                // https://en.wikipedia.org/wiki/Solution_of_triangles#Three_sides_given:_SSS
                // cos(γ) = (a² + b² − c²) / 2ab

                var par = (P * P + Q * Q - R * R) / (2 * P * Q);
                if (par < -1.0 || par > 1.0) throw new System.InvalidOperationException("The edge lengths do not represent a valid triangle");

                C = Math.Acos(par);
                anything = true;
            }

            return anything;
        }

        /// <summary>
        /// Law of sines using the first known angle and opposite-edge pair as the common ratio
        /// sin(angle)/edge. Example: A = Pi/2, P = 2 gives ratio 0.5, so B = Pi/6 yields Q = 1.
        /// </summary>
        bool SolveEdgesFromSineRule()
        {
            double par;
            if (IsA && IsP)
                par = Math.Sin(A) / P;
            else if (IsB && IsQ)
                par = Math.Sin(B) / Q;
            else if (IsC && IsR)
                par = Math.Sin(C) / R;
            else
                return false;

            // A zero ratio would divide by zero below, so the rule is reported as not applicable.
            if (par == 0.0) return false;

            var anything = false;

            if (!IsP && IsA)
            {
                P = Math.Sin(A) / par;
                anything = true;
            }

            if (!IsQ && IsB)
            {
                Q = Math.Sin(B) / par;
                anything = true;
            }

            if (!IsR && IsC)
            {
                R = Math.Sin(C) / par;
                anything = true;
            }

            return anything;
        }

        /// <summary>
        /// Two edges and the angle between them give the third edge by placing both edges from the
        /// origin, one rotated by the angle, and measuring the gap between their ends. Example: Q =
        /// 3, R = 4, A = Pi/2 gives P = 5.
        /// </summary>
        bool SolveEdgesFromPartial()
        {
            var anything = false;

            if (!IsP && IsQ && IsR && IsA)
            {
                // We know Q, R and A.
                // so we can put Q in X and R and (0, 0) rotated by A, and use the
                // distance between these two points to get the length of P.
                var tmp1 = new RG.Point3d(Q, 0, 0);
                var tmp2 = new RG.Point3d(R, 0, 0);
                // Rotation is about the world Z axis through the origin, so both points stay in
                // the XY plane and the distance is the planar edge length.
                tmp2.Transform(RG.Transform.Rotation(A, RG.Point3d.Origin));
                P = tmp1.DistanceTo(tmp2);
                anything = true;
            }

            if (!IsQ && IsP && IsR && IsB)
            {
                // We know P, R and B.
                // so we can put P in X and R and (0, 0) rotated by B, and use the
                // distance between these two points to get the length of Q.
                var tmp1 = new RG.Point3d(P, 0, 0);
                var tmp2 = new RG.Point3d(R, 0, 0);
                tmp2.Transform(RG.Transform.Rotation(B, RG.Point3d.Origin));
                Q = tmp1.DistanceTo(tmp2);
                anything = true;
            }

            if (!IsR && IsP && IsQ && IsC)
            {
                // We know P, Q and C.
                // so we can put P in X and Q and (0, 0) rotated by C, and use the
                // distance between these two points to get the length of R.
                var tmp1 = new RG.Point3d(P, 0, 0);
                var tmp2 = new RG.Point3d(Q, 0, 0);
                tmp2.Transform(RG.Transform.Rotation(C, RG.Point3d.Origin));
                R = tmp1.DistanceTo(tmp2);
                anything = true;
            }

            return anything;
        }
    }
}
