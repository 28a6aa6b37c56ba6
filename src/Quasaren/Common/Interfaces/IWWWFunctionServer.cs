/*
 * IServer with only Open and Close added.
 */
namespace Quasaren.Common.Interfaces
{
    public interface IWWWFunctionServer : IServer
    {
        void Open();
        void Close();

    }
}
