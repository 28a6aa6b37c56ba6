namespace Quasaren.Common.Interfaces
{
    /// <summary>
    /// Marks the server side of a channel or root: only such channels get a playback camera and a
    /// node in the recorder tree.
    /// </summary>
    public interface IServerClass
    {
    }
}
