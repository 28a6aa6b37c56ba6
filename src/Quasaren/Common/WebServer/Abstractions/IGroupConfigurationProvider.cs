/*
 * Adds and fetches the current log filter of a user's group, keyed by user name.
 */
using Quasaren.Common.Base.LogSystem;

namespace Quasaren.Common.WebServer.Abstractions;

public interface IGroupConfigurationProvider
{
    void AddGroupCurrentLogFilter(string userName);
    LogFilter GetGroupCurrentLogFilter(string userName);
}
