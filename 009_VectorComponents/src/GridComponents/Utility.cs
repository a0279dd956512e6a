namespace VectorComponents.GridComponents
{
    /// <summary>Picks one of two values, as the grid components call it.</summary>
    internal static class Utility
    {
        internal static double TernaryIf(bool condition, double whenTrue, double whenFalse)
        {
            return condition ? whenTrue : whenFalse;
        }
    }
}
