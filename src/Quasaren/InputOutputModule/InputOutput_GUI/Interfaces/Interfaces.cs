/*
 * Small node contracts: a checked state paired with an integer id, a clicked flag, and read-only
 * access to an IQuasarenObject.
 */
using Quasaren.Common.Interfaces;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Interfaces
{
    public interface INodeCheck
    {
        bool Check { get; set; }
        int QuasarenId { get; set; }
    }

    public interface INodeClick
    {
        bool Clicked { get; set; }

    }

    public interface IGetQuasarenObject
    {
        IQuasarenObject QuasarenObject { get; }
    }
}
