/*
 * Resolves a user name to that user's owner group and caches the group's event filter, loaded from
 * its own file. AddGroupCurrentLogFilter must run for a group before GetGroupCurrentLogFilter can
 * return its filter. The concurrent dictionary lets these calls come from several threads.
 */
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.LogSystem;
using Quasaren.Common.Interfaces.Users;
using Quasaren.Common.WebServer.Abstractions;
using static Quasaren.Vss.Configuration;

namespace Quasaren.Common.WebServer;

/// <summary>
/// Keeps each user group's current event filter in memory, keyed by the group's QuasarenId, so that
/// users of the same group share one entry.
/// </summary>
internal class GroupConfigurationProvider : IGroupConfigurationProvider
{
    /// <summary>
    /// A later successful load for the same group replaces the earlier filter.
    /// </summary>
    private ConcurrentDictionary<int, LogFilter> _currentLogFilters = new();

    /// <summary>
    /// Unknown users, users without a group and failed loads change nothing, so a filter cached
    /// earlier stays.
    /// </summary>
    public void AddGroupCurrentLogFilter(string userName)
    {
        var userGroup = GetUserGroup(userName);
        if (userGroup != null)
        {
            // Per-group path under the configuration directory, e.g.
            // Users/<QuasarenId>/CurrentEventFilter.nconfig.
            string outPath = Path.Combine(Static.Paths.ConfigurationDirectory, "Users",
                userGroup.QuasarenId.ToString(), "CurrentEventFilter.nconfig");
            if (Storage.Load<LogFilter>(outPath, out var currentLogFilter))
            {
                _currentLogFilters[userGroup.QuasarenId] = currentLogFilter;
            }
        }
    }

    /// <summary>
    /// Reads only the cache, never the file. Returns null when the user or group is unknown or no
    /// filter was loaded.
    /// </summary>
    public LogFilter GetGroupCurrentLogFilter(string userName)
    {
        var userGroup = GetUserGroup(userName);
        if (userGroup != null)
        {
            if (_currentLogFilters.TryGetValue(userGroup.QuasarenId, out var currentLogFilter))
            {
                return currentLogFilter;
            }
        }

        return null;
    }

    /// <summary>
    /// Matches the first user whose Name equals userName exactly (case-sensitive). Returns null
    /// when none matches.
    /// </summary>
    private Group GetUserGroup(string userName)
    {
        var userManager = Root.BaseQuasarenRoot?.UserManager;
        var logged = userManager.GetAllUsers().Where(u => u.Name == userName).FirstOrDefault();
        return logged != null ? logged.OwnerGroup : null;
    }
}
