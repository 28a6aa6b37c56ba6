/*
 * Runs a TCP server base class: Open starts a listener thread and a cleaning thread, and the
 * listener accepts sockets, parks each one in clientsWaiting and hands it to a per-client thread.
 * That thread checks capacity and the firewall, asks the subclass for a session, and puts it
 * either in the active list or in the waiting list until NotifyIsLogged promotes it. Every 100 ms
 * the cleaning thread drops idle, dead or expired sessions and trims the active list to the
 * connection limit. The three collections are shared across these threads under lock(this), and
 * Close stops the listener before it joins both threads and closes the sessions.
 */
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using Quasaren.Net.Firewall;
using Quasaren.Vss.Enums;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;

namespace Quasaren.Net.Server
{
    public abstract class Server : IServer
    {

        /// <summary>
        /// The thread loops poll these flags; Close and Open clear or set them, and each thread
        /// also clears its own flag when it exits.
        /// </summary>
        private bool listnerProcedureWhile = false;
        private bool cleaningProcedureWhile = false;


        #region protected param 

        /// <summary>
        /// Filled lazily by the Configure getter, or replaced by LoadConfig.
        /// </summary>
        protected Common.Base.Net.ServerConfigure configure;
        protected TcpListener listner;
        /// <summary>
        /// Active sessions; the connection limit applies to them, with export sessions excluded in
        /// some checks.
        /// </summary>
        protected List<IServerSession> sesionsList = new();
        /// <summary>
        /// Sessions that exist but still wait for login, to be promoted by NotifyIsLogged.
        /// </summary>
        protected List<IServerSession> sesionsWaiting = new();
        /// <summary>
        /// Accepted sockets not yet turned into sessions; a socket leaves this list when it is
        /// closed or when a session for it is added.
        /// </summary>
        protected List<TcpClient> clientsWaiting = new();

        #endregion

        /// <summary>
        /// Set only once the listener loop is running, reset by Close; IsServerRunning reports it.
        /// </summary>
        private bool isOpen = false;
        private bool isRunning = false;
        private Thread thrListner;
        private Thread thrCleaning;


        #region Serverconfigure

        protected abstract Common.Base.Net.ServerConfigure GetDefaultConfig();

        /// <summary>
        /// Writes the current Configure object, creating the default one if none exists yet, to the
        /// path from GetConfigFilePath.
        /// </summary>
        public bool SaveConfig()
        {
            string fileName = GetConfigFilePath();
            return Vss.Configuration.Storage.Save(fileName, Configure);
        }


        public bool LoadConfig()
        {
            string fileName = GetConfigFilePath();

            // The generic Load is found through reflection and closed over the runtime type of
            // Configure, so a subclass's configuration type is deserialized rather than the base
            // type.
            MethodInfo theMethod = Vss.Configuration.Storage.GetType().GetMethod("Load", new[] { typeof(string) });
            MethodInfo setargMethod = theMethod.MakeGenericMethod(new Type[] { Configure.GetType() });

            var rec = setargMethod.Invoke(Vss.Configuration.Storage, new object[] { fileName }) as Common.Base.Net.ServerConfigure;

            // A null result, or one that is not a ServerConfigure, leaves the current
            // configuration in place and reports false.
            if (rec != null)
            {
                Configure = rec;
                return true;
            }
            return false;
        }


        /// <summary>
        /// Defaults to the runtime type name of the configuration, so the file becomes that name
        /// plus ".xml" inside the configuration directory.
        /// </summary>
        protected virtual string GetConfigName()
        {
            return Configure.GetType().Name;
        }


        /// <summary>
        /// Gets config file path.
        /// </summary>
        /// <returns>
        /// Path to config file.
        /// </returns>
        public string GetConfigFilePath()
        {
            return Path.Combine(Paths.ConfigurationDirectory, GetConfigName() + ".xml");
        }

        public virtual Common.Base.Net.ServerConfigure Configure
        {
            // The first read calls the subclass's GetDefaultConfig, so Configure is never null as
            // seen from outside.
            get
            {
                if (configure == null)
                    configure = GetDefaultConfig();
                return configure;
            }
            protected set
            {
                configure = value;
            }
        }

        #endregion

        public event EventHandler ServerRunSuccess;
        public event EventHandler ServerRunFailed;
        public event EventHandler ServerStopped;

        /// <summary>
        /// Counts every active session, exports included; with a limit of 32 and 32 active sessions
        /// it returns false.
        /// </summary>
        public virtual bool IsFreeSession => sesionsList == null ? false : sesionsList.Count < MaxClientsCount;

        /// <summary>
        /// Quick cleaing procedure of session list
        /// </summary>
        protected virtual void CleaningProcedureInput()
        {
            CleanList(sesionsWaiting);
            CleanList(sesionsList);

            int exports = sesionsList.Where(x => x is IVideoExportSession).Count();
            if (MaxClientsCount < sesionsList.Count - exports)
            {
                RemoveLowestPrioritySessions();
            }
        }

        /// <summary>
        /// Marks a session for removal when no frame has arrived within the keep-alive seconds,
        /// when it reports IsDead, or when it has been connected longer than the break-connection
        /// seconds; with a keep-alive of 30, a last frame 40 s ago marks it.
        /// </summary>
        protected void CleanList(List<IServerSession> sessions)
        {
            if (sessions == null) return;

            // A value of zero or less turns off the age limit; see the check below.
            int breakConnection = Common.Root.Firewall.GetBreakConnectionAfter();
            int keepAlive = Common.Root.Firewall.GetKeepAliveConnection();
            List<IServerSession> todeads = new();

            for (int i = 0; i < sessions.Count; i++)
            {
                IServerSession s = sessions[i];
                if (s.LastRecivingFrame.AddSeconds(keepAlive) < DateTime.Now)
                {
                    todeads.Add(s);
                }
                if (i < sessions.Count)
                {
                    if (s.IsDead)
                    {
                        todeads.Add(s);
                    }
                }
                if (breakConnection > 0)
                    if (i < sessions.Count)
                    {
                        if (s.ConnectionStamp.AddSeconds(breakConnection) < DateTime.Now)
                        {
                            todeads.Add(s);
                        }
                    }
            }

            // Removal waits until the loop ends because RemoveSession removes items from the list
            // being scanned.
            todeads.ForEach(s =>
            {
                RemoveSession(s);
            });

        }

        /// <summary>
        /// Removes sessions from the end of the sorted list, which is the greatest element under
        /// CompareTo and so the lowest priority; with a limit of 2 and 4 non-export sessions, the
        /// last two are closed.
        /// </summary>
        protected virtual void RemoveLowestPrioritySessions()
        {
            lock (this)
            {
                if (sesionsList.Count - MaxClientsCount > 0)
                {
                    List<IServerSession> sorted = GetSortedSessions();
                    while (sorted.Count - MaxClientsCount > 0)
                    {
                        // Only non-export sessions are counted against the limit here, so sorted
                        // is never empty inside the loop.
                        var s = sorted.Last(); //bierzemy zawsze ostatniego
                        if (s != null)
                        {
                            sorted.Remove(s);
                            RemoveSession(s);
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns a private copy of the active non-export sessions, so callers can sort and edit
        /// it without touching sesionsList. The copy is made under the lock, and the sort runs
        /// afterwards on the copy.
        /// </summary>
        protected List<IServerSession> GetSortedSessions()
        {
            List<IServerSession> sorted = new();
            bool isComparable = true;

            lock (this)
            {
                foreach (var s in sesionsList)
                    if (s is IVideoExportSession)
                    {
                        //nie wliczamy eksportow do licznika, a to oznacza, ze moga one przekroczyc ustawiona maks licznbe polaczen o maks ilosc eksportow.
                    }
                    else
                    {
                        sorted.Add(s);
                        if (!(s is IComparable))
                        {
                            isComparable = false;
                            //nie mozna posortowac bo jeden z obiektow nie impementuje IComparable;
                        }
                    }


            }

            // If any session lacks IComparable, List.Sort would throw, so the list stays in
            // insertion order and "last" then means the most recently added session.
            if (isComparable)
                sorted.Sort();

            return sorted;
        }


        /// <summary>
        /// Each pass runs under the lock and swallows its own exceptions, so one failing pass does
        /// not stop the loop; the 100 ms sleep sits outside the lock so that other threads can take
        /// it.
        /// </summary>
        private void CleaningProcedure()
        {
            try
            {
                while (cleaningProcedureWhile)
                {
                    lock (this)
                    {
                        try
                        {
                            CleaningProcedureInput();
                        }
                        catch { }
                    }
                    Thread.Sleep(100);
                }
            }
            catch (Exception)
            {
            }
            cleaningProcedureWhile = false;
        }


        /// <summary>
        /// Filtruje połączenia po adresie IP
        /// </summary>
        /// <param name="address"></param>
        /// <returns>
        /// TRUE - adres akceptowany FALSE - adres odrzucony
        /// </returns>
        public bool IpFiltringTest(IPEndPoint address)
        {
            bool r = Common.Root.Firewall.TestIpAddress(address.Address);

            if (!r)
                LogSystemObject.AddLogApplication(address.Address.ToString() + " " + StaticTexts.text_hasBeenBlocked, Priority.High, Common.Enums.LogSystem.LogType.UserInformation, Common.Root.CurrentLogin, (IDevice)null);

            return r;
        }

        /// <summary>
        /// Re-tests each connected non-export active session against the current rules and removes
        /// those now rejected; sessions still waiting for login are not checked here. Exceptions
        /// are caught per session so that one broken socket does not end the pass.
        /// </summary>
        public void UpdateFirewallRules()
        {
            List<IServerSession> sorted = GetSortedSessions();
            foreach (IServerSession s in sorted)
            {
                try
                {
                    if (s.TcpClient != null)
                        if (s.TcpClient.Connected)
                            if (!IpFiltringTest((IPEndPoint)s.TcpClient.Client.RemoteEndPoint))
                            {
                                RemoveSession(s);
                            }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// The default null makes TryAddNewClient close the socket, so a subclass must override
        /// this to accept anything.
        /// </summary>
        protected virtual IServerSession CreateSession(TcpClient client)
        {
            return null;
        }

        /// <summary>
        /// Either list add is guarded by Contains, so repeated calls do not duplicate a session. On
        /// promotion the session also leaves the waiting list, and in both cases its socket leaves
        /// clientsWaiting because the session now owns it.
        /// </summary>
        protected void AddSession(IServerSession session, bool waitForLogIn)
        {
            lock (this)
            {
                if (waitForLogIn)
                {
                    if (!sesionsWaiting.Contains(session))
                        sesionsWaiting.Add(session);
                    DeveloperMenager.Log(new string[] { $" {ServerType}  Add Waiting Session - W: {sesionsWaiting.Count}" });
                }
                else
                {
                    if (!sesionsList.Contains(session))
                        sesionsList.Add(session);                //dodawanie podłączonej poprawnie sesji                   
                    sesionsWaiting.Remove(session);      //trzeba ja usunac z kolejki    
                    DeveloperMenager.Log(new string[] { $" {ServerType} Sessions C:{sesionsList.Count}, W: {sesionsWaiting.Count} AddSession {session}" });
                }
                clientsWaiting.Remove(session?.TcpClient);
            }
        }

        /// <summary>
        /// Close errors are only logged, so the session is always removed from all three
        /// collections even when closing fails.
        /// </summary>
        protected void RemoveSession(IServerSession session)
        {
            lock (this)
            {
                try
                {
                    session.CloseSession();
                }
                catch (Exception e)
                {
                    DeveloperMenager.Log(new string[] { $" {ServerType} CloseSession {session} - ERROR" + e });
                }
                var removeInfo = $"RemoveSesion {session}";

                sesionsList.Remove(session);
                sesionsWaiting.Remove(session);
                clientsWaiting.Remove(session?.TcpClient);

                DeveloperMenager.Log(new string[] { $" {ServerType} Sessions C:{sesionsList.Count}, W: {sesionsWaiting.Count} {removeInfo}" });
            }
        }

        protected virtual void LogConnectionsLimitExceed(IServerSession session)
        {
            LogSystemObject.AddLogApplication(StaticTexts.text_maxConnectionNumberHasBeenExceded, Priority.High, Common.Enums.LogSystem.LogType.UserInformation, Common.Root.CurrentLogin, (IDevice)null);
        }

        /// <summary>
        /// False makes every new session active at once; an override returning true routes sessions
        /// through the waiting list and NotifyIsLogged.
        /// </summary>
        protected virtual bool WaitForIndentifyUser()
        {
            return false;
        }

        /// <summary>
        /// Runs on its own thread per accepted socket, in this order: capacity check, IP filter,
        /// session creation, then registration.
        /// </summary>
        private void TryAddNewClient(TcpClient client)
        {
            IServerSession session = null;
            try
            {
                var instantlyAccept = !WaitForIndentifyUser();

                // When login is awaited, a full server does not reject here, because
                // NotifyIsLogged enforces the limit once the user is known.
                if (!IsFreeSession)
                {
                    if (instantlyAccept)
                    {
                        // On this early return the socket is closed and removed from
                        // clientsWaiting.
                        LogConnectionsLimitExceed(null);
                        RemoveClient(client);
                        return; //sprawdzamy dostepnosc wielu sesji.
                    }
                }

                // A rejected address gets its socket closed without a session being created.
                if (!IpFiltringTest((IPEndPoint)client.Client.RemoteEndPoint))
                {
                    RemoveClient(client);
                    return;
                }

                session = CreateSession(client);
                if (session != null)
                {
                    lock (this)
                    {
                        if (instantlyAccept)
                        {
                            //VideoServer san instantly accept (ponowne logowania) wystarczy sprawdzic limit polaczen
                            //Klasa abstrakcyjna implementuje funkcjonalność IsFreeSession, która sprawdza czy limit polaczen jest wciaz ok.				
                            AddSession(session, false);
                        }
                        else
                        {
                            AddSession(session, true);
                        }
                    }
                }
                else
                {
                    RemoveClient(client);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Read from the firewall configuration on every access, so a changed limit applies to the
        /// next check.
        /// </summary>
        protected virtual int MaxClientsCount => Firewall.Firewall.Instance.Config.MaxConnections;


        public bool IsRunning
        {
            get => isRunning; set => isRunning = value;
        }

        /// <summary>
        /// Listens on all interfaces at Configure.Port. A failure to create or start the listener
        /// is logged, raises ServerRunFailed and ends the thread before any flag is set.
        /// </summary>
        private void ListnerProcedure()
        {
            try
            {
                listner = new TcpListener(System.Net.IPAddress.Any, Configure.Port);
            }
            catch (Exception e)
            {
                LogSystemObject.AddLogException("Error during run server " + GetListnerThreadName() + " on port " + Configure.Port.ToString() + " : " + e.ToString());
                OnServerRunFailed(new EventArgs());
                return;
            }


            try
            {
                listner.Start();
            }
            catch (Exception e)
            {
                LogSystemObject.AddLogException("Error during run server " + GetListnerThreadName() + " on port " + Configure.Port.ToString() + " : " + e.ToString());
                OnServerRunFailed(new EventArgs());
                return;
            }

            try
            {
                OnServerRunSuccess(new EventArgs());

                while (listnerProcedureWhile)
                {
                    try
                    {
                        isRunning = true;
                        isOpen = true;
                        TcpClient newClient = null;

                        // Polls Pending every 10 ms instead of blocking in AcceptTcpClient, so
                        // clearing the flag ends the thread within a few milliseconds.
                        while (!listner.Pending())
                        {
                            if (!listnerProcedureWhile)
                                return;
                            Thread.Sleep(10);
                        }

                        newClient = listner.AcceptTcpClient();

                        // When more than 100 sockets and sessions are queued, for example 101, the
                        // new socket is closed at once.
                        if (InQueue > 100)
                            RemoveClient(newClient);
                        else
                        {
                            AddClient(newClient);
                        }
                    }
                    catch (Exception)
                    {
                        // Errors such as those raised once Close has stopped the listener cause a
                        // 300 ms pause before the flag is checked again.
                        Thread.Sleep(300);
                    } // czasem błąd bez rejestrowania 
                }
            }
            catch (Exception ex)
            {
                LogSystemObject.AddLogException("Error during run server " + GetListnerThreadName() + " on port " + Configure.Port.ToString() + " : " + ex.ToString());
                // Listner stoped, exit this thread
            }
            listnerProcedureWhile = false;
        }


        /// <summary>
        /// The socket is registered before its thread starts, so InQueue counts it immediately and
        /// the listener's queue cap sees it.
        /// </summary>
        private void AddClient(TcpClient client)
        {
            lock (this)
            {
                clientsWaiting.Add(client);
            }

            Thread th = new(() => { TryAddNewClient(client); });
            th.Name = "TryAddNewClient " + client.Client.RemoteEndPoint.ToString();
            th.IsBackground = true;
            th.Start();
        }

        /// <summary>
        /// Any failure is logged and rethrown, leaving the caller's catch to deal with it.
        /// </summary>
        private void RemoveClient(TcpClient client)
        {
            try
            {
                client.Close();
                lock (this)
                {
                    clientsWaiting.Remove(client);
                }
            }
            catch (Exception e)
            {
                DeveloperMenager.Log(new string[] { $"> RemoveClient exeption {client}" + e });
                throw;
            }
        }

        /// <summary>
        /// Stopping the listener first makes the listener loop error out and recheck its flag; only
        /// then are the flags cleared and both threads joined, so no new socket or cleaning pass
        /// runs while sessions are being closed.
        /// </summary>
        public virtual void Close()
        {
            try
            {
                if (listner != null)
                {
                    listner.Stop();
                }
            }
            catch { }

            listnerProcedureWhile = false;
            thrListner?.Join();
            thrListner = null;

            cleaningProcedureWhile = false;
            thrCleaning?.Join();
            thrCleaning = null;

            lock (this)
            {
                try
                {
                    // Sessions are closed here but not removed; the cleaning pass below removes
                    // those that now meet its criteria.
                    sesionsWaiting.ForEach(s => s.CloseSession());
                    sesionsList.ForEach(s => s.CloseSession());

                    //jezeli nawet nie bylo watku cyczonego to sztucznie musimy wykonac czyszczenie niezamknietych sesji 
                    CleaningProcedureInput(); 
                }
                catch { }
            }

            // The state and the ServerStopped event change only after both threads have ended.
            isOpen = false;
            isRunning = false;
            OnServerStopped(new EventArgs());
        }

        protected virtual string GetListnerThreadName()
        {
            return "Listner";
        }

        protected virtual string GetCleanThreadName()
        {
            return "Cleaner";
        }

        /// <summary>
        /// Restarts the server if it is already open. Each flag is set before its thread starts so
        /// that the loop does not see false and exit at once.
        /// </summary>
        public virtual void Open()
        {
            try
            {
                if (IsServerRunning())
                    this.Close();
            }
            catch { }

            thrListner = new Thread(ListnerProcedure);
            thrListner.IsBackground = true;
            thrListner.Name = GetListnerThreadName();
            listnerProcedureWhile = true;
            thrListner.Start();

            thrCleaning = new Thread(CleaningProcedure);
            thrCleaning.IsBackground = true;
            thrCleaning.Name = GetCleanThreadName();
            cleaningProcedureWhile = true;
            thrCleaning.Start();

        }

        public bool IsServerRunning()
        {
            return isOpen;
        }


        #region Firewall

        public bool AddAddressToAllowList(string address)
        {
            IPAddress add = IPAddress.None;
            try
            {

                var arr = address.Split(':');
                if (arr != null)
                    if (arr.Length > 0)
                    {
                        add = IPAddress.Parse(arr[0]);
                    }
            }
            catch { add = IPAddress.None; }
            if (add != IPAddress.None)
                if (Common.Root.Firewall != null)
                    if (!Common.Root.Firewall.IsAddresExistInAllowList(add))
                    {
                        Common.Root.Firewall.AddAddressToAllowList(add);
                        SaveConfig();
                        return true;
                    }
            return false;
        }

        /// <summary>
        /// Works like AddAddressToAllowList, but against the deny list.
        /// </summary>
        public bool AddAddressToDenyList(string address)
        {
            IPAddress add = IPAddress.None;
            try
            {

                var arr = address.Split(':');
                if (arr != null)
                    if (arr.Length > 0)
                    {
                        add = IPAddress.Parse(arr[0]);
                    }
            }
            catch { add = IPAddress.None; }
            if (add != IPAddress.None)
                if (Common.Root.Firewall != null)
                    if (!Common.Root.Firewall.IsAddresExistInDenyList(add))
                    {
                        Common.Root.Firewall.AddAddressToDenyList(add);
                        SaveConfig();
                        return true;
                    }
            return false;
        }

        #endregion

        #region IServerSessionManager

        /// <returns> 
        /// TRUE - akceptacja sesji FALSE - hanglujacy polaczenia. 
        /// W drugim przypadku należy się liczyc z tym że sesja zostanie odrucona
        /// </returns>
        public virtual bool NotifyIsLogged(IServerSession session)
        {
            lock (this)
            {
                var sorted = GetSortedSessions();
                if (!sesionsList.Contains(session))
                {
                    sorted.Add(session);
                    sorted.Sort();

                    if (sorted.Count > MaxClientsCount)
                    {
                        //jeżeli suma nadrzednych sesji przekracza limit np. 32
                        //sortujemy listę
                        //ostatnia sesja w sorted jest lowestPriority
                        //jezeli lowestPriority to session, wyrzucaamy tes session
                        //jezli nie - tą, która ma najwyższa priorytet
                        //która jest szansa, żeby once się podłączył
                        var lowestPriority = sorted.Last();
                        if (lowestPriority == session)
                        {
                            LogConnectionsLimitExceed(session);
                            return false;
                        }

                        LogConnectionsLimitExceed(lowestPriority);
                        RemoveSession(lowestPriority);
                    }

                    AddSession(session, false);
                }
                return true;
            }
        }

        /// <summary>
        /// The session is closed and removed from every collection, just as for cleaning.
        /// </summary>
        public virtual void NotifyClosed(IServerSession session)
        {
            RemoveSession(session);
        }

        /// <summary>
        /// Counts every active session, exports included.
        /// </summary>
        public int GetAcctuallyConnectionCount()
        {
            return sesionsList == null ? 0 : sesionsList.Count;
        }

        /// <summary>
        /// Returns the live list rather than a copy; CloneSessionList builds a snapshot under the
        /// lock.
        /// </summary>
        public List<IServerSession> GetSessionList()
        {
            return sesionsList;
        }

        public List<IServerSession> CloneSessionList()
        {
            List<IServerSession> my = new();
            lock (this)
            {
                foreach (IServerSession s in sesionsList)
                    my.Add(s);
            }
            return my;
        }

        /// <summary>
        /// The listener refuses new sockets while this exceeds 100.
        /// </summary>
        public int InQueue => sesionsWaiting.Count + clientsWaiting.Count;


        #endregion

        #region event handlers

        /// <summary>
        /// Handlers run before the log entry is written, on the listener thread.
        /// </summary>
        protected virtual void OnServerRunSuccess(EventArgs e)
        {
            if (ServerRunSuccess != null)
                ServerRunSuccess(this, e);
            LogSystemObject.AddLogApplication($"{StaticTexts.text_server} {ServerType} - {StaticTexts.text_Started.ToLower()}", Priority.High, Common.Enums.LogSystem.LogType.ServerInformation, BaseQuasarenRoot.CurrentLogin, (IDevice)null);
        }

        protected virtual void OnServerRunFailed(EventArgs e)
        {
            if (ServerRunFailed != null)
                ServerRunFailed(this, e);
            LogSystemObject.AddLogApplication($"{StaticTexts.text_server} {ServerType} - {StaticTexts.text_RunFailed.ToLower()}", Priority.Critical, Common.Enums.LogSystem.LogType.ServerInformation, Common.Root.CurrentLogin, (IDevice)null);
        }

        protected virtual void OnServerStopped(EventArgs e)
        {
            if (ServerStopped != null)
                ServerStopped(this, e);
            LogSystemObject.AddLogApplication($"{StaticTexts.text_server} {ServerType} - {StaticTexts.text_Stopped.ToLower()}", Priority.High, Common.Enums.LogSystem.LogType.ServerInformation, BaseQuasarenRoot.CurrentLogin, (IDevice)null);
        }

        #endregion

        /// <summary>
        /// Used in the log messages and the started, failed and stopped entries to tell the server
        /// kinds apart.
        /// </summary>
        public abstract string ServerType { get; }
    }
}
