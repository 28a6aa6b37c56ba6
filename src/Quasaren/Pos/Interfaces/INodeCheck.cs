/*
 * Contract for objects that expose a settable Check flag and a QuasarenId.
 */
namespace Quasaren.Pos.Interfaces
{
    public interface INodeCheck
    {
        bool Check { get; set; }
        int QuasarenId { get; set; }
    }
}
