/*
 * A named command that lists its parameter names, reports whether it supports an object id, and
 * executes for an operator.
 */
namespace Quasaren.Common.WebServer.Abstractions;

public interface IDeviceCommand
{
    string Name { get; }
    List<string> Params { get; }
    bool IsSupported(long id);
    bool Execute(long operatorId, long objectId, string commandName, Dictionary<string, object> commandParams);
}
