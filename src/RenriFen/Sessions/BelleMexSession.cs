/*
 * Manages one TCP connection and its message traffic. The required order is Init to connect, then
 * Start, then Send. Stop, or the server closing the socket, ends the session. Start either runs a
 * background loop around DoSendReceive or only marks the session running, leaving the caller to
 * call DoSendReceive itself. Received bytes collect in a growable buffer until a full packet,
 * whose length comes from BelleMexMessageBuilder, is present; the packets are then split into
 * messages, dispatched through ProcessMessage, and leftover bytes are moved to the front. Send
 * stores each request in requestList so later responses can be linked to it by CommunicateType.
 */
using RenriFen.Clients;
using RenriFen.Messages;
using RenriFen.Tcp;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace RenriFen.Sessions;

public abstract class BelleMexSession
{
    /// <summary>
    /// Default port for Init when the parsed address has port 0.
    /// </summary>
    protected const ushort BELLEMEX_PORT = 8101;

    // Components
    protected CustomTcpClient tcpClient;
    protected BelleMexClient owner = null;
    public readonly object lockSend = new();

    // Login
    protected String username;
    protected String password;
    protected uint sessionId;

    // Connection data
    protected String localAddress;
    protected ushort localPort;
    protected String remoteAddress;
    protected ushort remotePort;


    // Variables used in send/receive loop
    private bool createThread;                      // Used in Start and CloseThread
    private Thread threadReceive;                   // Used in Start and CloseThread
    /// <summary>
    /// receivedBuffer holds a single socket read, and completeReceivedBuffer collects reads until a
    /// packet is complete. Both are allocated lazily and set to null by CloseConnection.
    /// </summary>
    private byte[] receivedBuffer;                  // Used in DoSendReceive
    private byte[] completeReceivedBuffer;          // Used in DoSendReceive
    private int lastReceivedCount = 0;
    /// <summary>
    /// Number of valid bytes at the start of completeReceivedBuffer. Zero means the next read
    /// begins a new packet.
    /// </summary>
    private int receivedTotal = 0;
    private int timeout;
    [NonSerialized]
    private volatile bool running;

    private long sentTotal = 0;

    internal long SentTotal { get { return sentTotal; } }

    // Authentication
    private int authenticationAttempts = 0;
    private int maximumAuthenticationAttempts = 2;
    protected BelleMexMessage lastReceivedMessage = null;           // Used in ProcessMessage
    private BelleMexMessage lastSentMessage = null;                 // Used in Send

    // Events
    internal event EventHandler ConnectionClosed;
    internal delegate void RequestSentCallback(BelleMexRequest request);
    internal delegate void RequestReceivedCallback(BelleMexRequest request);
    internal delegate void ResponseReceiveCallback(BelleMexResponse response);
    internal delegate void ResponseSentCallback(BelleMexResponse response);
    internal RequestSentCallback OnRequestSent;
    internal RequestReceivedCallback OnRequestReceived;
    internal ResponseReceiveCallback OnResponseReceived;
    internal ResponseSentCallback OnResponseSent;

    /// <summary>
    /// Passed to every BelleMexMessageBuilder created when parsing packets.
    /// </summary>
    private readonly bool isDatSession = false;

    /// <summary>
    /// Holds sent requests so responses can be matched to them. Send and CleanOldRequest lock the
    /// list itself.
    /// </summary>
    protected List<BelleMexRequest> requestList;

    #region Properties

    internal uint Id { get { return sessionId; } }

    internal string Address { get { return remoteAddress; } }

    internal string Username { get { return username; } }

    internal string Password { get { return password; } }

    internal int Timeout
    {
        get { return timeout; }
        set { timeout = value; }
    }

    private bool IsRunning
    {
        get { return running; }
        set { running = value; }
    }

    internal ushort LocalPort
    {
        get
        {
            // Reports 0 when no client exists, meaning the session is not connected.
            if (tcpClient == null) return 0;
            return tcpClient.LocalPort;
        }
    }

    internal int MaximumAuthenticationAttempts { get { return maximumAuthenticationAttempts; } }

    internal bool IsConnected
    {
        get
        {
            if (tcpClient != null) return tcpClient.Connected;
            return false;
        }
    }

    #endregion

	#region Constructors

	/// <summary>
	/// sessionId starts at UInt32.MaxValue, the same value Stop restores.
	/// </summary>
	public BelleMexSession(BelleMexClient owner, bool createThread, bool isDatSession = false)
    {
        this.owner = owner;

        IsRunning = false;

        // If set to false, the client must read received messages
        this.createThread = createThread;
        sessionId = UInt32.MaxValue;
        lastReceivedCount = 0;

        authenticationAttempts = 0;
        maximumAuthenticationAttempts = 2;

        requestList = new List<BelleMexRequest>();

        // TCP connection object
        tcpClient = null;

        OnRequestSent = null;
        OnRequestReceived = null;
        this.isDatSession = isDatSession;
    }

    #endregion

    #region Connect & Create SessionThread

    /// <summary>
    /// Clears the receive count and pending requests, creates a fresh client and connects. Any
    /// exception during parsing or connecting yields false.
    /// </summary>
    public bool Init(string remoteUrl, uint sessionId = 0xFFFFFFFF)
    {
        bool isOk= false;

        try
        {
            remoteAddress = remoteUrl;
            this.sessionId = sessionId;
            receivedTotal = 0;
            requestList.Clear();
            tcpClient = new CustomTcpClient();

            Quasaren.Common.Base.AddressIP rmURL= new Quasaren.Common.Base.AddressIP(remoteAddress);
            // For example, an address with no port connects to 8101.
            if (rmURL.Port == 0) rmURL.Port = BELLEMEX_PORT;
			isOk = tcpClient.Connect(rmURL.GetIP().ToString(), rmURL.Port, 2000);
		}
        catch (Exception)
        {
            isOk= false;
        }

        return isOk;
    }

    internal virtual bool Start()
    {
        // Waits up to 3 seconds for the monitor on this, which Stop also takes through lock(this).
        // It returns false if the lock is not acquired. An already running session returns true
        // without creating a thread.
        if (Monitor.TryEnter(this, 3000))
        {
            try
            {
                if (!IsRunning)
                {
                    // run Thread
                    if (createThread)
                    {
                        // Joins any previous loop thread before it is replaced.
                        CloseThread();

                        threadReceive = new Thread(ThreadSendReceiveLoop);
                        threadReceive.Name = "BelriTo7k Receiver " + this.ToString();
                        threadReceive.IsBackground = true;
                        // Set before the thread starts so the loop's first while check passes.
                        IsRunning = true;
                        threadReceive.Start();
                        // After the 2-second wait it returns IsRunning, which is false if the loop
                        // has already exited, for example because the connection dropped.
                        Thread.Sleep(2000);

                        return IsRunning;
                    }

                    // don't create thread
					IsRunning = true;
				}
			}
            catch (Exception)
            {
                return false;
            }
            finally
            {
                Monitor.Exit(this);
            }

            return true;
        }

        return false;
    }


    #endregion

    #region Terminate Thread

    /// <summary>
    /// Clearing the flag makes the loop leave at its next check. Join has no timeout, so it waits
    /// for the current DoSendReceive call to return.
    /// </summary>
    internal void CloseThread()
    {
        try
        {
            IsRunning = false;

			if (createThread)
            {
				// Stop can run on the receive thread itself (ConnectionClosed handlers), which must not wait for itself.
				if (threadReceive != Thread.CurrentThread)
					threadReceive?.Join();
                threadReceive = null;
			}
        }
        catch (Exception)
        {
            // ignore
        }
    }
    #endregion

    #region Control

    internal virtual void Stop()
    {
        // Shares the monitor with Start, so the two never interleave. The thread is stopped before
        // CloseConnection sets tcpClient to null, so the loop is not still reading through the
        // client during teardown.
        lock (this)
        {
            CloseThread();
            CloseConnection();
            this.sessionId = UInt32.MaxValue;
        }
    }

    #endregion

    #region SendReceive
    /// <summary>
    /// A true result from DoSendReceive loops again at once, and false or an exception sleeps 1 ms.
    /// Leaving the loop clears IsRunning, so Send then fails.
    /// </summary>
    private void ThreadSendReceiveLoop()
    {
        while (IsRunning && IsConnected)
        {
            try
            {
                if (DoSendReceive()) continue;

                if (!IsRunning) break;

                Thread.Sleep(1);
            }
            catch (Exception)
            {
                Thread.Sleep(1);
                //ignore
            }
        }

        IsRunning = false;
    }


    /// <summary>
    /// Returns true when bytes were handled or are still pending, and false when idle, stopped or
    /// disconnected.
    /// </summary>
    protected virtual bool DoSendReceive()
    {
        if (!IsRunning) return false;

        if (!IsConnected)
        {
            return false;
        }

        #region RECEIVE
        if (receivedBuffer == null)
            receivedBuffer = new byte[tcpClient.ReceivedBufferSize];

        if (completeReceivedBuffer == null)
            completeReceivedBuffer = new byte[131072]; // buffer 128KB

        lastReceivedCount = 0;

        // Reads only when at least a 16-byte header is available, or when a packet is partly
        // assembled and any bytes are present.
        if (tcpClient.AvailableData >= 16 || (receivedTotal > 0 && tcpClient.AvailableData > 0)) //HB_HEADER_SIZE
        {
            if ((lastReceivedCount = tcpClient.Receive(receivedBuffer)) == 0) // need wait
            {
                return false;
            }
            else if (lastReceivedCount == -1) // server close connection
            {
                // The ConnectionClosed handlers run on this thread, and CloseThread skips the join
                // when called from that same thread.
                IsRunning = false;
                CloseConnection();
                OnConnectionClosed();
                return false;
            }
            else
            {
                if (receivedTotal == 0)
                {
                    // A new packet starts here. Its full length is read from the first bytes, and
                    // the buffer is grown to hold that length plus one more read, so the copy
                    // below cannot overrun. With a 200000-byte packet and an 8192-byte read
                    // buffer, it becomes 208192 bytes.
                    fullPacketLength = Messages.BelleMexMessageBuilder.GetFullPacketLength(receivedBuffer, lastReceivedCount);

                    if (completeReceivedBuffer.Length < fullPacketLength + receivedBuffer.Length)
                    {
                        int length = fullPacketLength + receivedBuffer.Length;

                        Trace.WriteLine("Nvr7k: resize buffer to " + Quasaren.Common.Calculate.DiskSize.GetValueWithUnits(length, true, "B"));
                        // The new array replaces the old one without copying, which loses nothing
                        // because receivedTotal is 0 on this path.
                        completeReceivedBuffer = new byte[length];
                    }
                }

                Array.Copy(receivedBuffer, 0, completeReceivedBuffer, receivedTotal, lastReceivedCount);

                receivedTotal += lastReceivedCount;

                if (receivedTotal >= fullPacketLength)
                {
                    // Runs once at least one whole packet is present. Every complete packet is
                    // parsed, and the messages are dispatched in order.
                    var messages = CreateMessages(completeReceivedBuffer, receivedTotal);

                    foreach (var message in messages)
                    {
                        ProcessMessage(message);
                    }

                    // Counts whole packets from the front and moves a trailing partial packet to
                    // index 0. With 100 bytes holding packets of 40 and 50 bytes, consumed is 90
                    // and the 10 leftover bytes move to the front.
                    int consumed = GetConsumedLength(completeReceivedBuffer, receivedTotal);
                    int leftover = receivedTotal - consumed;
                    Array.Copy(completeReceivedBuffer, consumed, completeReceivedBuffer, 0, leftover);
                    receivedTotal = leftover;

                    if (leftover > 0)
                    {
                        // A leftover shorter than a header waits for the header before its length is read.
                        fullPacketLength = leftover < 16 ? 16 : Messages.BelleMexMessageBuilder.GetFullPacketLength(completeReceivedBuffer, leftover);

                        // Array.Resize keeps the leftover bytes, unlike the fresh allocation used
                        // for a new packet.
                        if (completeReceivedBuffer.Length < fullPacketLength + receivedBuffer.Length)
                            Array.Resize(ref completeReceivedBuffer, fullPacketLength + receivedBuffer.Length);
                    }
                }
            }
        }
        else
        {
            // With no partial packet and fewer than 16 bytes waiting, it returns true, so the loop
            // retries without sleeping until the header has arrived.
            if (tcpClient.AvailableData == 0)
            {
                return false;
            }
        }

        #endregion

        return true;
    }

    private int fullPacketLength = 0;

    /// <summary>
    /// Steps packet by packet and stops at a non-positive length or a packet that runs past total.
    /// The tail is copied on every step because GetFullPacketLength reads its packet from index 0.
    /// </summary>
    private int GetConsumedLength(byte[] data, int total)
    {
        int consumed = 0;

        while (consumed < total)
        {
            int remaining = total - consumed;
            var rest = new byte[remaining];
            Array.Copy(data, consumed, rest, 0, remaining);
            int length = Messages.BelleMexMessageBuilder.GetFullPacketLength(rest, remaining);

            if (length <= 0 || length > remaining) break;

            consumed += length;
        }

        return consumed;
    }

    public virtual void ProcessMessage(BelleMexMessage msg)
    {
        // The message is stored even when it is null.
        this.lastReceivedMessage = msg;

        if (msg != null)
        {
            if (msg.MessageType == Enums.MessageType.Request)
            {
                if (OnRequestReceived != null)
                    OnRequestReceived((BelleMexRequest)msg);
            }
            else if (msg.MessageType == Enums.MessageType.Response)
            {
                var response = msg as BelleMexResponse;

                // Searches from the newest request and links the first with the same
                // CommunicateType. The request stays in the list, so later responses can link to
                // it until it ages out.
                for (int i = requestList.Count - 1; i >= 0; i--)
                {
                    BelleMexRequest storedRequest = requestList[i];

                    if (storedRequest.CommunicateType == response.CommunicateType)
                    {
                        response.RelatedRequest = storedRequest;
                        break;
                    }
                }

                if (OnResponseReceived != null)
                    OnResponseReceived(response);
            }
        }
    }

    private List<BelleMexMessage> CreateMessagesInternal(byte[] data, int receivedTotal)
    {
        var result = new List<BelleMexMessage>();
        // A local value, separate from the fullPacketLength field.
        int fullPacketLength = Messages.BelleMexMessageBuilder.GetFullPacketLength(data, receivedTotal);

        if (fullPacketLength <= 0) return result;

        if (receivedTotal >= fullPacketLength)
        {
            // A null result from the builder is skipped, but its bytes are still passed over. A
            // trailing partial packet produces no message.
            BelleMexMessage message = new BelleMexMessageBuilder(isDatSession).Create(data, fullPacketLength);
            
            if (message != null)
            {
                result.Add(message);
            }

            // Check if remaining data exists, then recursively process it
            if (receivedTotal > fullPacketLength)
            {
                receivedTotal -= fullPacketLength;
                var newData = new byte[receivedTotal];
                Array.Copy(data, fullPacketLength, newData, 0, receivedTotal);
                // Recurses on a copy of the bytes after the first packet, producing one message
                // per complete packet.
                var nextMessages = CreateMessagesInternal(newData, receivedTotal);
                result.AddRange(nextMessages);
            }
        }

        return result;
    }

    /// <summary>
    /// Virtual, so derived sessions can change how the buffer is split into messages.
    /// </summary>
    protected virtual List<BelleMexMessage> CreateMessages(byte[] data, int receivedTotal)
    {
        return CreateMessagesInternal(data, receivedTotal);
    }

    public bool Send(BelleMexMessage message)
    {
        try
        {
            // Fails whenever the session is not running, including after the loop has ended.
            if (!IsRunning) return false;

            lock (requestList)
            {
                // Only requests are stored. Aged entries are purged on each send while the list
                // lock is held.
                if (message is BelleMexRequest)
                    requestList.Add((BelleMexRequest)message);

                CleanOldRequest();
            }

            int sent = 0;

            if (tcpClient != null)
            {
                byte[] buffer = message.ToBytes();
                sent = tcpClient.Send(buffer);

                // A zero or negative send count returns false, and no callback is raised.
                if (sent <= 0) return false;

                this.sentTotal += sent;
            }

            // When tcpClient is null, sent stays 0 and the method returns false.
            if (sent != 0)
            {
                this.lastSentMessage = message;

                if (message.MessageType == Enums.MessageType.Request)
                    OnRequestSent((BelleMexRequest)message);
                else if (message.MessageType == Enums.MessageType.Response)
                    OnResponseSent((BelleMexResponse)message);

                return true;
            }
        }
        catch (Exception)
        {
            //ignore
        }

        return false;
    }

    private int CleanOldRequest()
    {
        // Requests older than 17 seconds are removed, so one created 18 seconds ago goes and one
        // created 10 seconds ago stays. Matches are collected first and removed afterwards because
        // changing the list inside the foreach would throw.
        DateTime now = DateTime.Now;
        int removedItems = 0;

        lock (requestList)
        {
            List<BelleMexRequest> oldRequests = new List<BelleMexRequest>();

            foreach (BelleMexRequest req in requestList)
            {
                if (req.TimestampCreated.AddSeconds(17) < now)
                {
                    oldRequests.Add(req);
                }
            }

            foreach (BelleMexRequest req in oldRequests)
            {
                requestList.Remove(req);
                removedItems++;
            }
        }

        return removedItems;
    }

    #endregion

    #region CloseSession
    public void CloseConnection()
    {
        // close connection
        if (tcpClient != null)
        {
            try
            {
                // The client is set to null only if Disconnect does not throw.
                tcpClient.Disconnect();
                tcpClient = null;
            }
            catch (Exception)
            {
               //ignore
            }
        }

        // Dropping the buffers makes the next DoSendReceive allocate them again.
        receivedBuffer = null;
        completeReceivedBuffer= null;
    }

    /// <summary>
    /// Raised on the receive thread after the connection has been closed.
    /// </summary>
    private void OnConnectionClosed()
    {
        if (ConnectionClosed != null)
        {
            ConnectionClosed(this, new EventArgs());
        }
    }
    #endregion

    #region Login

    public void SetCredentials(String username, String password)
    {
        this.username = username;
        this.password = password;
    }

    public bool IsMessageOk(BelleMexMessage response)
    {
        // Fails on invalid class data or a Fail status. Any other status is accepted.
        if (response.IsClassDataOk() == false) return false;

        if (response.StatusCode == Enums.StatusCode.Fail) return false;

        return true;
    }

    #endregion
}
