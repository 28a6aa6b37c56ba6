namespace Seldelor.Utilities.Primitives
{
    /// <summary>
    /// The direction of a step change, such as opening or closing a lens iris.
    /// </summary>
    public enum IncreaseDecrease
    {
        Decrease,
        Increase
    }
}
