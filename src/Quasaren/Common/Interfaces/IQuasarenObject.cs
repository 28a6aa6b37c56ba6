using Quasaren.Vss.Interfaces;

namespace Quasaren.Common.Interfaces
{
    /// <summary>
    /// Joins a name (IIdentity) with the open/close lifecycle (IInit).
    /// </summary>
    public interface IQuasarenObject : IIdentity, IInit
    {
        int QuasarenId { get; set; }

        /// <summary>
        /// A second id, separate from QuasarenId. GetQuasarenObject takes the QuasarenId value.
        /// </summary>
        int QuasarenDBId { get; set; }

        string Description { get; set; }

        string TextState { get; set; }

        bool Enabled { get; set; }

        bool AllowControl { get; set; }

        bool IsDisposedQuasarenObject { get; set; }

        bool Visible { get; set; }

        IQuasarenObject GetQuasarenObject(int _quasarenId);
    }
}
