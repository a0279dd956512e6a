// Stand-in for the CAD host's Interval (real arithmetic).
using System;
namespace Rhino.Geometry
{
  [Serializable]
  public struct Interval : IEquatable<Interval>
  {
    public Interval(double t0, double t1) { T0 = t0; T1 = t1; }
    public Interval(Interval other) : this(other.T0, other.T1) { }
    public double T0 { get; set; }
    public double T1 { get; set; }
    public static Interval Unset => new Interval(RhinoMath.UnsetValue, RhinoMath.UnsetValue);
    public double this[int i] { get => i == 0 ? T0 : T1; set { if (i == 0) T0 = value; else T1 = value; } }
    public double Min => Math.Min(T0, T1);
    public double Max => Math.Max(T0, T1);
    public double Mid => 0.5 * (T0 + T1);
    public double Length => T1 - T0;
    public bool IsValid => RhinoMath.IsValidDouble(T0) && RhinoMath.IsValidDouble(T1);
    public bool IsSingleton => IsValid && T0 == T1;
    public bool IsIncreasing => IsValid && T0 < T1;
    public bool IsDecreasing => IsValid && T0 > T1;
    public void MakeIncreasing() { if (T0 > T1) Swap(); }
    public void Swap() { double t = T0; T0 = T1; T1 = t; }
    public void Reverse() { double t = T0; T0 = -T1; T1 = -t; }
    public double ParameterAt(double normalizedParameter) => (1 - normalizedParameter) * T0 + normalizedParameter * T1;
    public double NormalizedParameterAt(double intervalParameter) => T1 == T0 ? (intervalParameter == T0 ? 0 : RhinoMath.UnsetValue) : (intervalParameter - T0) / (T1 - T0);
    public bool IncludesParameter(double t) => IncludesParameter(t, false);
    public bool IncludesParameter(double t, bool strict) => strict ? Min < t && t < Max : Min <= t && t <= Max;
    public static Interval FromUnion(Interval a, Interval b) => new Interval(Math.Min(a.Min, b.Min), Math.Max(a.Max, b.Max));
    public bool EpsilonEquals(Interval o, double e) => Math.Abs(T0 - o.T0) <= e && Math.Abs(T1 - o.T1) <= e;
    public bool Equals(Interval o) => T0 == o.T0 && T1 == o.T1;
    public override bool Equals(object o) => o is Interval i && Equals(i);
    public override int GetHashCode() => T0.GetHashCode() ^ (T1.GetHashCode() * 397);
    public override string ToString() => FormattableString.Invariant($"{T0},{T1}");
    public static bool operator ==(Interval a, Interval b) => a.Equals(b);
    public static bool operator !=(Interval a, Interval b) => !a.Equals(b);
    public static Interval operator +(Interval a, double t) => new Interval(a.T0 + t, a.T1 + t);
    public static Interval operator -(Interval a, double t) => new Interval(a.T0 - t, a.T1 - t);
    public static Interval operator *(Interval a, double t) => new Interval(a.T0 * t, a.T1 * t);
  }
}
