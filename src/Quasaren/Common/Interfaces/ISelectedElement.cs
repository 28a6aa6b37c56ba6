/*
 * Receives object selections from a sender and reports whether the object is disposed.
 */
namespace Quasaren.Common.Interfaces
{
    public interface ISelectedElement
    {
        void SelectObject(object sender, object obj);
        bool IsDisposedObject { get; }
    }
}
