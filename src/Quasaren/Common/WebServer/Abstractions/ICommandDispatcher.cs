/*
 * Asynchronously routes a named command and its parameters for an operator and an application
 * object, yielding success.
 */
namespace Quasaren.Common.WebServer.Abstractions;

public interface ICommandDispatcher
{
    Task<bool> Dispatch(long operatorId, long appObjectId, string commandName, Dictionary<string,object> commandParams);
}
