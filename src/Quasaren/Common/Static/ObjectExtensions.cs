namespace Quasaren.Common.Static
{
    /// <summary>
    /// Null test written as a call on the object (NPlayer_GUI: <c>BaseQuasarenRoot.IsNotNull()</c>).
    /// </summary>
    public static class ObjectExtensions
    {
        public static bool IsNotNull(this object obj)
        {
            return obj != null;
        }
    }
}
