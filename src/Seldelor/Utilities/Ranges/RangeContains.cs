namespace Seldelor.Utilities.Ranges
{
    /// <summary>
    /// Where one range lies against another (see Range.CompareContains).
    /// </summary>
    public enum RangeContains
    {
        /// <summary>No common point.</summary>
        Outside,
        /// <summary>Partly inside, partly outside.</summary>
        Overlap,
        /// <summary>Wholly inside, ends included.</summary>
        Inside,
        /// <summary>Encloses the range and reaches beyond it.</summary>
        Around
    }
}
