/*
 * Tracks live web client sessions in one set guarded by a lock, caps them by the licensed number
 * of web app clients, and raises events when sessions change or are removed. Expired sessions are
 * not timed out in the background. They are purged when sessions are listed, counted, registered
 * or refreshed, or when a looked-up token has expired. Most public methods take the lock, and
 * events are raised while it is held.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Quasaren.Common.Interfaces.Licenses;
using Quasaren.Common.WebServer.Abstractions;
using Quasaren.Common.WebServer.Abstractions.Sessions;
using UAParser;

namespace Quasaren.Common.WebServer
{
    public class WebAppSessionManager : IWebAppSessionManager
    {
        private readonly ILicensingManager _licenseProvider;

        public event EventHandler<HashSet<IWebClientSession>> SessionsChanged;
        public event EventHandler<IEnumerable<IWebClientSession>> SessionsRemoved;

        /// <summary>
        /// WebClientSession does not override Equals, so entries compare by reference and two
        /// registrations of one token give two entries.
        /// </summary>
        private HashSet<IWebClientSession> _sessions;
        private readonly object _lock = new object();

        public WebAppSessionManager(ILicensingManager licenseProvider)
        {
            _licenseProvider = licenseProvider;
            _sessions = new HashSet<IWebClientSession>();
        }

        /// <summary>
        /// Returns a copy, so callers can iterate without the lock and their changes leave the set
        /// untouched.
        /// </summary>
        public HashSet<IWebClientSession> GetSessions()
        {
            lock (_lock)
            {
                _sessions.RemoveWhere(s => s == null || s.IsInvalidated);
                return new HashSet<IWebClientSession>(_sessions);
            }
        }

        /// <summary>
        /// Example: a licence for 5 clients with 5 live sessions returns false. Once one has
        /// expired and is purged, 4 &lt; 5 returns true.
        /// </summary>
        public bool HasAvailableSlots()
        {
            lock (_lock)
            {
                // Remove invalid sessions to get the accurate count
                _sessions.RemoveWhere(s => s == null || s.IsInvalidated);

                int count = _licenseProvider.WebAppClients();
                return count > _sessions.Count;
            }
        }

        public bool IsSessionExpired(string token)
        {
            lock (_lock)
            {
                var session = _sessions.FirstOrDefault(s => s != null && s.Token == token);  // Session with the given token
                if (session == null) return true;  // Session is not found, thus expired
                if (session.IsInvalidated)  // Session is invalidated
                {
                    _sessions.RemoveWhere(s => s == null || s.IsInvalidated);  // Remove all invalidated sessions
                    return true;  // Session is invalidated thus expired
                }

                // If session is not null and it's not invalidated, then it's not expired
                return false;
            }
            
        }

        /// <summary>
        /// Does not check the licence limit itself.
        /// </summary>
        public void Register(string token, string ip, int port, ClientInfo clientInfo)
        {
            lock (_lock)
            {
                _sessions.RemoveWhere(s => s == null || s.IsInvalidated);
                _sessions.Add(new WebClientSession(token, ip, port, clientInfo));
                EmitChanges();
            }
        }

        /// <summary>
        /// The nested GetSession works because Monitor locks are re-entrant. SessionsRemoved is
        /// raised while the session is still in the set.
        /// </summary>
        public void Remove(string token)
        {
            lock (_lock)
            {
                var session = GetSession(token);
                SessionsRemoved?.Invoke(this, new[]{session} );
                _sessions.Remove(session);
                EmitChanges();
            }
        }

        /// <summary>
        /// Only the first session of that operator is removed, even if the operator has several.
        /// </summary>
        public void Remove(long id)
        {
            lock (_lock)
            {
                var session = _sessions.FirstOrDefault(s => s.Id == id);
                SessionsRemoved?.Invoke(this, new[]{session} );
                _sessions.Remove(session);
                EmitChanges();
            }
        }

        /// <summary>
        /// sessionsToRemove is a deferred query over the live set. Handlers see the matching
        /// sessions only if they enumerate during the call, before RemoveWhere runs.
        /// </summary>
        public void RemoveAll(Predicate<IWebClientSession> predicate)
        {
            lock (_lock)
            {
                var sessionsToRemove = _sessions.Where(x => predicate(x));
                SessionsRemoved?.Invoke(this, sessionsToRemove);
                _sessions.RemoveWhere(predicate);
                EmitChanges();
            }
        }

        /// <summary>
        /// Purging first means refreshing an expired token does not revive it. An unknown token is
        /// ignored, but change listeners are still notified.
        /// </summary>
        public void RefreshToken(string token)
        {
            lock (_lock)
            {
                _sessions.RemoveWhere(s => s == null || s.IsInvalidated);
                var session = GetSession(token);
                session?.Refresh();
                EmitChanges();
            }
        }

        public IWebClientSession GetSession(string token)
        {
            lock (_lock)
            {
                return _sessions.FirstOrDefault(s => s.Token == token);
            }
        }

        /// <summary>
        /// Sends a copy of the set. It takes no lock itself; the methods above call it from inside
        /// the lock.
        /// </summary>
        public void EmitChanges()
        {
            SessionsChanged?.Invoke(this, new HashSet<IWebClientSession>(_sessions));
        }
    }
}
