namespace Quasaren.Common.Interfaces
{
    public enum WarningsCode
    {
        /// <summary>
        /// OK is 0, so a default-initialized code reads as OK.
        /// </summary>
        OK = 0,
        Warning = 1,
        Error = 2,
        Null = 3,
        None = 4,
        Sign = 5
    }
}
