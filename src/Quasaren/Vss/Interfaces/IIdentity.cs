namespace Quasaren.Vss.Interfaces
{
    public interface IIdentity
    {
        /// <summary>
        /// Settable name shared by devices, streams and Quasaren objects.
        /// </summary>
        string Name { get; set; }
    }
}
