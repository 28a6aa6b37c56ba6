/*
 * Receives text from a till or plate-reader device over a serial port, UDP or TCP, and turns each
 * message into live on-screen lines for linked cameras, queued live-text entries and receipt rows
 * for the database. Connect starts a background worker for each enabled transport, and every
 * worker loops on the shared working flag, reconnecting after failures, and hands each decoded
 * message to RecognizeDeviceAndSelectWriteMethod. That dispatcher chooses a writer by PosType. The
 * writers gather lines in the shared receipt list and flush it when they see start, end or
 * completion markers. Colour and event checks paint matching lines red and switch Condition
 * entries ON, which the IsOn property reads and resets for the current scenario.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System;
using System.Threading;
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Static;
using Quasaren.Common.Interfaces;
using System.IO.Ports;
using System.Net.Sockets;
using Quasaren.Common.Enums;
using System.Drawing;
using System.Net;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Pos.PosDevice;
using Quasaren.Pos.PosDevice.Posnet;
using static Quasaren.Pos.PosDevice.Posnet.Posnet;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Common.Interfaces.InputOutput;
using Quasaren.Common.Enums.InputOutput;
using System.Linq;

namespace Quasaren.Pos
{
    using Root = global::Quasaren.Common.Root;
    /// <summary>
    /// XmlInclude lets XmlSerializer write and read the LanPort, ComPort and List&lt;Int64&gt;
    /// members under the element name "Pos"; Serializable enables binary serialisation, which skips
    /// the fields marked NonSerialized.
    /// </summary>
    [Serializable]
    [XmlType("Pos")]
    [XmlInclude(typeof(LanPort))]
    [XmlInclude(typeof(ComPort))]
    [XmlInclude(typeof(List<Int64>))]
    public class Pos : QuasarenObject, IPosEngineList, IInput_Pos
    {
        /// <summary>
        /// XmlIgnore keeps the camera out of XML. The backing field ic is overwritten by the
        /// listeners, UpdateIPosStreamsList and ClearOSD with the last camera they looked up from
        /// StreamId, so it holds the last stream id resolved rather than a fixed choice.
        /// </summary>
        [XmlIgnore]
        public ICamera ICamera
        {
            get { return ic; }
            set { ic = value; }
        }
        private int id;
        private string name;
        private LanPort lan;
        private ComPort com;
        /// <summary>
        /// Camera ids that receive this device's lines; each value is cast to int before
        /// GetCameraById, and a null list simply leaves the camera list empty.
        /// </summary>
        private List<Int64> streamId;
        /// <summary>
        /// Connect tests the three transport flags in the order COM, UDP, TCP and starts one worker
        /// for each flag that is true; Disconnect also closes the resources of each enabled
        /// transport.
        /// </summary>
        private bool isComDevice;
        private bool isUDPDevice;
        private bool isTCPDevice;
        /// <summary>
        /// Selects the decoding path. The values compared in this class are "Default", "POSNET",
        /// "THERMAL", "NUMBER-OK", "ANPR-2" and the current value of videoAnalyticsName; the
        /// comparisons are exact and case-sensitive.
        /// </summary>
        private string posType;
        private string highlight;
        /// <summary>
        /// Backing field for ANPR2_Settings, which creates it on first read.
        /// </summary>
        private ANPR_Settings anpr2_Settings;

        /// <summary>
        /// Event conditions that CheckEventsCondition switches ON when a message matches; GetIsOn,
        /// SetIsOn and GetLastStampNew only look at entries whose ScenarioId equals the engine's
        /// current scenario.
        /// </summary>
        public List<Condition> LCondition = new List<Condition>();
        private DateTime d = DateTime.MinValue;
        private DateTime f = DateTime.MinValue;

        /// <summary>
        /// When true, "Default" messages are delimited by the string from
        /// GetSeparatorByIndex(SelectedSeparator) instead of carriage returns. The TCP reader then
        /// works byte by byte, and DefaultWriter treats each message as a complete receipt.
        /// </summary>
        public bool Separator = false;
        /// <summary>
        /// Index passed to StaticTools.GetSeparatorByIndex; it is read on every byte in separator
        /// mode, so changing it takes effect without reconnecting.
        /// </summary>
        public int SelectedSeparator = 0;
        /// <summary>
        /// Channel number passed to ANPRParser_ForSerwer; for "ANPR-2" it is replaced on every
        /// frame with ANPR2_Settings.CommunicationSettings.ChannelNumber.
        /// </summary>
        public int NumberOkChannel = 0;
        [NonSerialized]
        public string ServerIp = "";

        /// <summary>
        /// Lock object shared by WriteRawLineToDB and the POSNET end-of-receipt write. Connect
        /// assigns a new object before starting workers, so a lock exists even after binary
        /// deserialisation, which does not run field initialisers.
        /// </summary>
        [NonSerialized]
        public object o = new object();
        public InputOutputState isOn;
        /// <summary>
        /// Result of the last carriage-return split in the non-separator TCP reader; only its last
        /// element, the unterminated tail, is kept in messageTemp.
        /// </summary>
        public string[] uposTab;

        /// <summary>
        /// Set to the current time by every dispatched message.
        /// </summary>
        [NonSerialized]
        private DateTime stampOSD = DateTime.Now;
        /// <summary>
        /// Serial port reopened on every pass of ComListener's outer loop; Disconnect closes it so
        /// that a blocked ReadLine or ReadChar throws and the loop can see working is false.
        /// </summary>
        [NonSerialized]
        private SerialPort comPortTemp;
        /// <summary>
        /// Listener and accepted client for the "Default" TCP server mode; Disconnect stops the
        /// listener and closes the client to unblock AcceptTcpClient or a pending read.
        /// </summary>
        [NonSerialized]
        private TcpListener listener;
        [NonSerialized]
        private TcpClient client;
        [NonSerialized]
        private TcpListener videoAnalyticsListener;
        /// <summary>
        /// Connection to the device used by TCPListener_POSNET; it is closed and recreated on every
        /// reconnect.
        /// </summary>
        [NonSerialized]
        private TcpClient clienttt;
        /// <summary>
        /// Outgoing connection used when "Default" runs in TCP client mode.
        /// </summary>
        [NonSerialized]
        private TcpClient clientForDefault;
        /// <summary>
        /// Stream that DefaultListenerReadAndWriteOutput reads; whichever TCP mode is running
        /// assigns it before the call.
        /// </summary>
        [NonSerialized]
        private NetworkStream stream;
        /// <summary>
        /// UDP socket bound in UDPListener; Disconnect closes it so the blocking Receive throws.
        /// </summary>
        [NonSerialized]
        private UdpClient newsock;
        /// <summary>
        /// Stop flag shared by every loop. StopThread and Disconnect clear it, while the listeners
        /// set it back to true after each successful open, so a clear only ends a loop once the
        /// worker checks it again.
        /// </summary>
        [NonSerialized]
        private bool working;
        /// <summary>
        /// Holds the newest line while DefaultWriter flushes an interrupted receipt, so that line
        /// can start the next receipt.
        /// </summary>
        [NonSerialized]
        private Receipt_line_and_date temp = new Receipt_line_and_date();
        [NonSerialized]
        private List<string> ignoredList;
        [NonSerialized]
        private char newLineChar;
        /// <summary>
        /// Marker substrings that DefaultWriter looks for, outside separator mode, to detect the
        /// end and start of a receipt; a null value turns that check off.
        /// </summary>
        private string receiptsEndLine;
        private string receiptsStartLine;
        /// <summary>
        /// Text condition for "Default" lines; a line that matches it through
        /// IsSourcMatchTextCondition is shown in red.
        /// </summary>
        public string colorEventRule;
        public string triggerEventRule;
        private DateTime lastOnStamp = DateTime.Now;

        [NonSerialized]
        public List<Receipt_line_and_date> receipt;

        [NonSerialized]
        private ICamera ic;
        /// <summary>
        /// Cameras from StreamId that implement IPos; every parsed line is added to each of them,
        /// so an empty list means nothing is displayed.
        /// </summary>
        [NonSerialized]
        private List<IPos> ipos;
        /// <summary>
        /// The most recently started worker; StopThread joins only this one.
        /// </summary>
        [NonSerialized]
        private Thread thWorker;
        /// <summary>
        /// Text that has arrived but has no carriage return yet in the non-separator TCP reader; it
        /// carries over between reads.
        /// </summary>
        [NonSerialized]
        private string messageTemp = "";
        /// <summary>
        /// Receive buffer, reallocated before every read so that unused bytes stay zero.
        /// </summary>
        [NonSerialized]
        private byte[] data = new byte[1024];
        [NonSerialized]
        private int recv = 0;

        /// <summary>
        /// Created on the first ThermalWriter call from thermal_kasa and thermal_kasjer, which both
        /// start as "empty".
        /// </summary>
        [NonSerialized]
        public ThermalTransaction thermal_transaction;

        [NonSerialized]
        public string thermal_kasa = "empty";
        [NonSerialized]
        public string thermal_kasjer = "empty";

        /// <summary>
        /// Colour for lines added by the video analytics, thermal and number-plate writers; the
        /// first two set it to yellow, and NumberOkWriter uses whatever value it currently holds.
        /// </summary>
        [NonSerialized]
        public Color color = new Color();

        /// <summary>
        /// Colour settings for "POSNET" lines read by CheckColorCondition. ColorsChoiceParserMethod
        /// selects the rule group: 1 tests sale lines against PLU, price, value and name; 2 login
        /// and logout; 3 payment and cash-out; 4 drawer; 5 package frames; 6 discounts.
        /// </summary>
        public string ColorsCena;
        public string ColorsWartosc;
        public string ColorsRabat;
        public int ColorsRabatTyp;
        public string ColorsKasjer;
        public string ColorsNazwaTowaru;
        public string ColorsPLU;
        public string ColorsWithThisWord;
        public int ColorsChoiceParserMethod;
        public bool ColorsZakonczone = true;
        public bool ColorsRozpoczecie = true;
        public bool ColorsAnulowane = true;
        public bool ColorsLogowanie = true;
        public bool ColorsWylogowanie = true;
        public bool ColorsWplata = true;
        public bool ColorsWyplata = true;
        public bool ColorsStornowanie = true;
        public bool ColorsAnulowanieParagonu = true;

        /// <summary>
        /// Per-device event settings using the same names that CheckEventsCondition reads from each
        /// Condition in LCondition; that method tests the Condition's members, not these fields.
        /// </summary>
        public string EventsCena;
        public string EventsWartosc;
        public string EventsRabat;
        public int EventsRabatTyp;
        public string EventsKasjer;
        public string EventsNazwaTowaru;
        public string EventsPLU;
        public string EventsWithThisWord;
        public int EventsChoiceParserMethod;
        public bool EventsZakonczone = true;
        public bool EventsRozpoczecie = true;
        public bool EventsAnulowane = true;
        public bool EventsLogowanie = true;
        public bool EventsWylogowanie = true;
        public bool EventsWplata = true;
        public bool EventsWyplata = true;
        public bool EventsStornowanie = true;
        public bool EventsAnulowanieSprzedazy = true;

        public string ThermalColorsPrice;
        public string ThermalColorsValue;
        public string ThermalColorsCashier;
        public string ThermalColorsName = "";
        public string ThermalColorsCashMachine;
        public string ThermalColorsCount = "";
        public int ThermalColorsOperationType = 1;
        public bool ThermalColorsStorno;

        /// <summary>
        /// Default filter values: empty plate and country, access and direction NONE, and both
        /// flags false.
        /// </summary>
        public string NumberOkColorsPlateValue = "";
        public string NumberOkColorsCountryValue = "";
        public bool NumberOkColorsAllowedValue = false;
        public NumberOkAccessor NumberOkColorsAccessValue = NumberOkAccessor.NONE;
        public NumberOkDirection NumberOkColorsDirectionValue = NumberOkDirection.NONE;
        public bool NumberOkColorsEnabledValue = false;

        /// <summary>
        /// Column labels with default selection: plate, access, status and date-and-time are
        /// selected, and the other columns are not.
        /// </summary>
        public string NumberOkPlateText = StaticTexts.text_plate;
        public bool NumberOkPlateSelected = true;
        public string NumberOkCountryText = StaticTexts.text_country;
        public bool NumberOkCountrySelected = false;
        public string NumberOkAccessText = StaticTexts.text_access;
        public bool NumberOkAccessSelected = true;
        public string NumberOkDirectionText = StaticTexts.text_direction;
        public bool NumberOkDirectionSelected = false;
        public string NumberOkZoneText = StaticTexts.text_zone;
        public bool NumberOkZoneSelected = false;
        public string NumberOkConfidenceText = StaticTexts.text_confidence;
        public bool NumberOkConfidenceSelected = false;
        public string NumberOkDescriptionText = StaticTexts.text_description;
        public bool NumberOkDescriptionSelected = false;
        public string NumberOkStatusText = StaticTexts.text_status;
        public bool NumberOkStatusSelected = true;
        public string NumberOkDateAndTimeText = StaticTexts.text_dateAndTime;
        public bool NumberOkDateAndTimeSelected = true;

        /// <summary>
        /// Also used as a PosType value: a device whose PosType equals this text takes the video
        /// analytics listener and writer, so changing the text changes which type is recognised.
        /// </summary>
        public string videoAnalyticsName = StaticTexts.text_videoAnalyticsName;
        public string videoAnalyticsObjectIDString = StaticTexts.text_videoAnalyticsObjectIDString;
        public string videoAnalyticsTypeString = StaticTexts.text_videoAnalyticsTypeString;
        public string videoAnalyticsChannelNumberString = StaticTexts.text_videoAnalyticsChannelNumberString;
        public string videoAnalyticsValueString = StaticTexts.text_videoAnalyticsValueString;
        public string videoAnalyticsTimestampString = StaticTexts.text_videoAnalyticsTimestampString;
        public string videoAnalyticsPhotoString = StaticTexts.text_videoAnalyticsPhotoString;

        /// <summary>
        /// Never returns null: a missing or null-assigned value is replaced with a new
        /// ANPR_Settings on the next read.
        /// </summary>
        public ANPR_Settings ANPR2_Settings
        {
            get
            {
                if (anpr2_Settings == null)
                    anpr2_Settings = new ANPR_Settings();
                return anpr2_Settings;
            }
            set { anpr2_Settings = value; }
        }

        /// <summary>
        /// Used by XmlSerializer; it leaves every member at its field initialiser, so lan, com and
        /// streamId stay null until they are assigned.
        /// </summary>
        public Pos()
        {
            
        }

        /// <summary>
        /// Stores every argument without checks. ReceiptsStartLine is not a parameter and stays
        /// null, which turns off DefaultWriter's start-of-receipt handling until it is set.
        /// </summary>
        public Pos(int _id, string _name, LanPort _lan, ComPort _com, List<Int64> _streamid, bool _iscomdevice, bool _isudpdevice, bool _istcpdevice, List<String> _ignoredList, char _newLinechar, string _receiptsEndLine, string _posType, string _highlight)
        {
            id = _id;
            name = _name;
            lan = _lan;
            com = _com;
            streamId = _streamid;
            isComDevice = _iscomdevice;
            isUDPDevice = _isudpdevice;
            isTCPDevice = _istcpdevice;
            ignoredList = _ignoredList;
            newLineChar = _newLinechar;
            receiptsEndLine = _receiptsEndLine;
            PosType = _posType;
            highlight = _highlight;
        }

        /// <summary>
        /// The flag is not read; this builds a default UDP device with new port objects and an
        /// empty ignore list.
        /// </summary>
        public Pos(bool p)
        {
            Id =  0;
            // Id has just been set to 0, so the name becomes "Default0".
            Name ="Default" + id;
            IsComDevice = false;
            IsUDPDevice = true;
            IsTCPDevice = false;
            Com = new ComPort(true);
            Lan = new LanPort(true);
            IgnoredList = new List<string>();
            posType = "Default";
            HighLihgt = "";
        }

        /// <summary>
        /// Hands Poss to the base constructor but sets this class's own members to the same
        /// defaults as Pos(bool), so the name is "Default0" and none of Poss's ports or flags are
        /// copied here.
        /// </summary>
        public Pos(Pos Poss) : base(Poss)
        {
            Id = 0;
            Name = "Default" + id;
            IsComDevice = false;
            IsUDPDevice = true;
            IsTCPDevice = false;
            Com = new ComPort(true);
            Lan = new LanPort(true);
            IgnoredList = new List<string>();
            posType = "Default";
            HighLihgt = "";
        }

        /// <summary>
        /// Stored inverted, so a new instance runs in server mode; only the IsDefaultInServerMode
        /// property exposes it.
        /// </summary>
        private bool isDefaultInClientMode = false;
        public bool IsDefaultInServerMode
        {
            get { return !isDefaultInClientMode; }
            set { isDefaultInClientMode = !value; }
        }

        /* ------------------------------------------ START THREAD --------------------------------------------------------------- */
        public void Connect()
        {
            // A new lock object is created and the previous worker is joined before any thread
            // starts; working must be false during StopThread so the old loop can end, and it is
            // then set true for the new workers.
            o = new object();
            StopThread();
            working = true;

            // Each enabled flag starts its own background thread, so the workers do not keep the
            // process alive at shutdown.
            if (IsComDevice)
            {
                thWorker = new Thread(ComListener)
                {
                    IsBackground = true
                };
                thWorker.Start();

            }
            if (IsUDPDevice)
            {
                thWorker = new Thread(UDPListener)
                {
                    IsBackground = true
                };
                thWorker.Start();

            }
            if (IsTCPDevice)
            {
                thWorker = new Thread(TCPListener)
                {
                    IsBackground = true
                };
                thWorker.Start();
            }
        }

        /// <summary>
        /// Clears the flag and waits for the latest worker. The join only returns after the
        /// worker's read times out or Disconnect has closed its socket or port.
        /// </summary>
        private void StopThread()
        {
            working = false;
            if (thWorker != null)
                thWorker.Join();
            thWorker = null;
        }

        /// <summary>
        /// Clears working and closes the resources of each enabled transport so that blocking calls
        /// throw and the loops exit; it does not wait for the threads to finish.
        /// </summary>
        public void Disconnect()
        {
          
            if (IsComDevice)
            {
                working = false;
                if (comPortTemp != null)
                    comPortTemp.Close();

            }
            if (IsUDPDevice)
            {
                working = false;
                if (newsock != null)
                    newsock.Close();

            }
            if(IsTCPDevice)
            {
                working = false;
                if (listener != null)
                  listener.Stop();

                if(client != null)
                client.Close();

                if (videoAnalyticsListener != null)
                    videoAnalyticsListener.Stop();
            }
        }

        /// <summary>
        /// Outer loop: open the port, read until working is false, close. Any failure closes the
        /// port and retries after a pause, so unplugging and replugging a device needs no restart.
        /// </summary>
        private void ComListener()
        {

            string message = "";

            while (working)
            {
                try
                {
                    // Port settings come from Com. The 1500 ms read timeout lets the inner loops
                    // recheck working at least that often even when the device is silent.
                    comPortTemp = new SerialPort(Com._PortName, Com._BaudRate, Com._Parity, Com._DataBits, Com._StopBits);
                    comPortTemp.ReadTimeout = 1500;
                    comPortTemp.Encoding = System.Text.Encoding.UTF8;
                    // "THERMAL" and "POSNET" text is decoded with code page 1250; every other type
                    // uses UTF-8.
                    if (posType == "THERMAL" || posType == "POSNET")
                        comPortTemp.Encoding = System.Text.Encoding.GetEncoding(1250);

                    // The camera list is rebuilt on every reopen, so changes to StreamId take
                    // effect after the next reconnect.
                    ipos = new List<IPos>();
                    if (StreamId != null)
                    {
                        foreach (Int64 st in StreamId)
                        {
                            ic = Quasaren.Common.Root.BaseQuasarenRoot.Devices.GetCameraById((int)st);
                            if (ic is IPos)
                                ipos.Add((IPos)ic);
                        }
                    }

                    comPortTemp.Open();
                    // Set back to true after a successful Open, so an earlier clear that the loop
                    // had not yet acted on is overridden here.
                    working = true;
    
                    // "Default" and "POSNET" are line based. ReadLine returns the text before the
                    // NewLine string, and any stray \n or \r left in it is removed before
                    // dispatch.
                    if (PosType == "Default" || PosType == "POSNET")
                    {
                        receipt = new List<Receipt_line_and_date>();
                        // "POSNET" lines end with \n and "Default" lines with \r; a "Default"
                        // device with Separator set uses the configured separator string instead.
                        if (PosType == "POSNET")
                            comPortTemp.NewLine = "\n";
                        else
                            comPortTemp.NewLine = "\r";

                        if (Separator == true && posType == "Default")
                            comPortTemp.NewLine = PosDevice.StaticTools.GetSeparatorByIndex(SelectedSeparator);
                        while (working)
                        {
                            try
                            { 
                            // A TimeoutException only means no complete line arrived within 1500
                            // ms; it is swallowed so the loop can test working again.
                            message = comPortTemp.ReadLine();
                            message = message.Replace("\n", "");
                            message = message.Replace("\r", "");
                            RecognizeDeviceAndSelectWriteMethod(message);
                            }
                            catch (TimeoutException) { }
                            catch (ArgumentNullException) { }
                        }

                        // Reached only after working is cleared; the outer loop then sleeps and
                        // ends as well.
                        comPortTemp.Close();
                    }
                  
                    else if(PosType == "THERMAL")
                    {
                        // "THERMAL" data is read one character at a time and converted through
                        // MazoviaEncoder; a frame ends when a backslash directly follows character
                        // code 27, and the whole frame, including those two characters, is
                        // dispatched.
                        char f;
                        char c_prev = 'o';
                        while (working)
                        {
                            try
                            {
                                int v = comPortTemp.ReadChar();

                                f = ThermalTextAndDataConverters.MazoviaEncoder(v);
                                message += f;
                                // For example, a frame whose last two characters are code 27 and
                                // '\' is dispatched and the buffer reset; a backslash after any
                                // other character is just appended.
                                if (f == '\\' && c_prev == 27)
                                {
                                    RecognizeDeviceAndSelectWriteMethod(message);
                                    message = "";
                                }
                                c_prev = f;
                            }
                            catch (TimeoutException)
                            {
                            }
                            catch (ArgumentNullException)
                            {
                            }

                        }
                        comPortTemp.Close();
                    }
                  
                }
                catch
                {
                    // Only exceptions thrown by Close or by the pause reach the inner handlers; an
                    // access error there shows a message box and clears working through
                    // StopThread.
                    try
                    {
                        if (comPortTemp != null)
                            comPortTemp.Close();
                        Thread.Sleep(100);

                    }
                    catch (UnauthorizedAccessException)
                    {
                        NMessageBox.ShowF("Serial port access error");
                        StopThread();
                    }
                }
                // Pause before the next open attempt, so a missing port is retried about every 200
                // ms.
                Thread.Sleep(100);
            }
            

        }

        /// <summary>
        /// Binds a UDP socket on every interface at Lan._Port and treats each datagram as one UTF-8
        /// message; any failure, including the throw from Disconnect closing the socket, drops to
        /// the outer loop, which rebinds after 100 ms while working is true.
        /// </summary>
        private void UDPListener()
        {
            while (working)
            {
                try
                {
                    IPEndPoint ep = new IPEndPoint(IPAddress.Any, Lan._Port);

                    // A socket left over from the previous pass is closed first so the port can be
                    // bound again.
                    if (newsock != null)
                    {
                        newsock.Close();
                        newsock = null;
                    }
                    newsock = new UdpClient(ep);

                    // Receive overwrites this with the sender's endpoint; the loop accepts
                    // datagrams from any address.
                    IPEndPoint sender = new IPEndPoint(IPAddress.Any, 0);

                    ipos = new List<IPos>();
                    if (StreamId != null)
                    {
                        foreach (Int64 st in StreamId)
                        {
                            ic = Quasaren.Common.Root.BaseQuasarenRoot.Devices.GetCameraById((int)st);
                            if (ic is IPos)
                                ipos.Add((IPos)ic);
                        }
                    }


                    working = true;
                    receipt = new List<Receipt_line_and_date>();
                    while (working)
                    {
                        try
                        {
                            // Receive has no timeout, so this waits until a datagram arrives or
                            // the socket is closed.
                            string clientMessage = System.Text.Encoding.UTF8.GetString(newsock.Receive(ref sender));
                            
                            RecognizeDeviceAndSelectWriteMethod(clientMessage);
                        }
                        catch (ArgumentNullException)
                        {
                        }
                        catch (TimeoutException)
                        {
                        }

                        // Short pause between datagrams.
                        Thread.Sleep(5);
                    }
                    newsock.Close();
                }
                catch
                {
                }
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Runs once per Connect: it refreshes the camera list and enters the loop for the
        /// configured type. "NUMBER-OK" and "ANPR-2" share one loop, and any other type ends the
        /// thread immediately.
        /// </summary>
        private void TCPListener()
        {
            UpdateIPosStreamsList();

            if (posType == "Default")
            {
                // Server mode accepts an incoming connection on Lan._Port, while client mode
                // connects out to Lan._IpAddress:Lan._Port.
                if (IsDefaultInServerMode)
                    TCPListener_Default_ServerMode();
                else
                    TCPListener_Default_ClientMode();
            }
            else if (posType == "POSNET")
                TCPListener_POSNET();
            else if (posType == "NUMBER-OK")
                TCPListener_ANPR();
            else if (posType == "ANPR-2")
                TCPListener_ANPR();
            else if (posType == videoAnalyticsName)
            {
                TCPListener_VideoAnaliticsName();
            }
        }

        // KAMERY LIVE
        private void UpdateIPosStreamsList()
        {
            // Resolves each stream id through the root device list and keeps only cameras that
            // implement IPos; ids that do not resolve to such a camera are skipped.
            ipos = new List<IPos>();
            if (StreamId != null)
            {
                foreach (Int64 st in StreamId)
                {
                    ic = Quasaren.Common.Root.BaseQuasarenRoot.Devices.GetCameraById((int)st);
                    if (ic is IPos)
                        ipos.Add((IPos)ic);
                }
            }
        }

        // KLIENT
        private void TCPListener_Default_ClientMode()
        {
            // Keeps one outgoing connection, making a new one when it is missing or the peer has
            // closed, then reads until DefaultListenerReadAndWriteOutput returns; errors are
            // written to the console and retried after 100 ms.
            while (working)
            {
                try
                {
                    if (clientForDefault == null || !clientForDefault.Connected)
                        clientForDefault = new TcpClient(Lan._IpAddress, Lan._Port);

                    //Check if is not disconnected...
                    if (IsClientDisconnected(clientForDefault))
                    {
                        //zamykamy sockets
                        clientForDefault.Close();
                        clientForDefault = new TcpClient(Lan._IpAddress, Lan._Port);
                    }

                    // These 1 ms timeouts are short-lived: the reader sets the read timeout to 500
                    // ms at its start.
                    stream = clientForDefault.GetStream();
                    stream.ReadTimeout = 1;
                    stream.WriteTimeout = 1;
                    DefaultListenerReadAndWriteOutput();

                }
                catch (Exception e)
                {
                    Console.WriteLine(e.ToString());
                }
                Thread.Sleep(100);
            }
        }

        private Boolean IsClientDisconnected(TcpClient client)
        {
            // Poll with a zero wait reports readable when data is waiting or the connection has
            // closed; peeking one byte separates the two, since 0 bytes means an orderly close.
            // Peek leaves any real data in the buffer for the reader.
            if (client.Client.Poll(0, SelectMode.SelectRead))
            {
                byte[] buff = new byte[1];
                if (client.Client.Receive(buff, SocketFlags.Peek) == 0)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        /* --------------------  SERWER ------------------------*/
        private void TCPListener_Default_ServerMode()
        {
            // Each pass stops the old listener and client, listens on every interface at
            // Lan._Port, serves exactly one client until the reader returns, then tears everything
            // down and starts over after 5 ms. Progress is logged only when Setup.PosLogger is on.
            DateTime ipTimeStamp = DateTime.MinValue;
            while (working)
            {
                try
                {
                    if (listener != null)
                        listener.Stop();

                    if (client != null)
                        client.Close();

                    listener = new TcpListener(IPAddress.Any, Lan._Port);
                    listener.Start();

                    if (Quasaren.Common.Root.Setup.PosLogger)
                        Quasaren.Common.Root.LogSystemObject.AddLogException("Pos:" + Name + " port:" + Lan._Port + " operation: Waiting for tcpClient");

                    // Blocks until a client connects; Disconnect stopping the listener makes this
                    // throw into the catch below.
                    client = listener.AcceptTcpClient();

                    if (Quasaren.Common.Root.Setup.PosLogger)
                        Quasaren.Common.Root.LogSystemObject.AddLogException("Pos:" + Name + " port:" + Lan._Port + " operation: Client connected");

                    stream = client.GetStream();
                    DefaultListenerReadAndWriteOutput();
                    listener.Stop();
                    client.Close();

                    if (Quasaren.Common.Root.Setup.PosLogger)
                        Quasaren.Common.Root.LogSystemObject.AddLogException("Pos:" + Name + " port:" + Lan._Port + " operation: Connection stopped ");
                }
                catch (Exception e)
                {
                    string errorMsg = e.Message;

                    if (Quasaren.Common.Root.Setup.PosLogger)
                        Quasaren.Common.Root.LogSystemObject.AddLogException("Pos:" + Name + " port:" + Lan._Port + " operation: Error in connection  exception:" + e);
                }
                // The listener is stopped again after both the normal and the error path so the
                // port is free before the next bind; a failure here is only logged.
                try
                {
                    listener.Stop();
                }
                catch (Exception e)
                {
                    if (Quasaren.Common.Root.Setup.PosLogger)
                        Quasaren.Common.Root.LogSystemObject.AddLogException("Pos:" + Name + " port:" + Lan._Port + " operation: Error durring stopping listener  exception:" + e);
                }

                if(client != null)
                client.Close();

                Thread.Sleep(5);
            }
        }

        public static bool IsSocketCanRead(Socket socket)
        {
            try
            {
                return !(socket.Poll(1, SelectMode.SelectRead) && socket.Available == 0);
            }
            catch (SocketException)
            {
                return false;
            }
        }

        private void DefaultListenerReadAndWriteOutput()
        {
            working = true;
            string clientMessage = "";
            int iPrim = -1;
            
            // With a 500 ms timeout a quiet connection raises IOException every half second; the
            // separator branch uses that to check the socket and keep waiting.
            stream.ReadTimeout = 500;

            while (working)
            {
                if (Separator == true)
                {
                    try
                    {
                        // ReadByte returns -1 at end of stream and throws IOException on timeout.
                        iPrim = stream.ReadByte();
                    }
                    catch (System.IO.IOException)
                    {
                        // In server mode the readability test uses the listener's socket and the
                        // connected test uses the accepted client; in client mode both use
                        // clientForDefault.
                        TcpClient activeClient = isDefaultInClientMode ? clientForDefault : client;
                        Socket readSocket = isDefaultInClientMode ? clientForDefault.Client : listener.Server;
                        if (!IsSocketCanRead(readSocket) || !activeClient.Client.Connected)
                        {
                            if (Quasaren.Common.Root.Setup.PosLogger)
                                Quasaren.Common.Root.LogSystemObject.AddLogException("Pos:" + Name + " port:" + Lan._Port + " operation: Socket can't read ");
                            return;
                        }
                        else
                        {
                            Thread.Sleep(10);
                            continue;
                        }
                    }
                    
                    try
                    {
                        if (iPrim != -1)
                        {
                            // Each byte becomes one char with the same code from 0 to 255, so a
                            // character that takes several UTF-8 bytes arrives as several chars.
                            clientMessage += Convert.ToChar(iPrim);
                        }
                        else
                        {
                            if (Quasaren.Common.Root.Setup.PosLogger)
                                Quasaren.Common.Root.LogSystemObject.AddLogException("Pos:" + Name + " port:" + Lan._Port + " operation: End of stream");
                            return;
                        }

                        // Dispatch happens as soon as the separator appears anywhere in the
                        // buffer, and the separator stays in the text passed on; with separator
                        // "|", the bytes a, b, c, | send "abc|".
                        if (clientMessage.Contains(PosDevice.StaticTools.GetSeparatorByIndex(SelectedSeparator)))
                        {
                            RecognizeDeviceAndSelectWriteMethod(clientMessage);
                            clientMessage = "";
                        }
                    }
                    catch (Exception e)
                    {
                        // A failure here waits two seconds and drops the partial message.
                        Thread.Sleep(2000);
                        clientMessage = "";

                        if (Quasaren.Common.Root.Setup.PosLogger)
                            Quasaren.Common.Root.LogSystemObject.AddLogException("Pos:" + Name + " port:" + Lan._Port + " operation: Exception durring parse byte to char :" + iPrim + " exception:" + e);
                    }
                }
                else
                {
                    try
                    {
                        // A new zeroed buffer is decoded whole; the unused tail turns into \0
                        // characters that are then removed. For example, a 5-byte read adds 5
                        // characters after 1019 \0 characters are stripped.
                        data = new byte[1024];
                        recv = stream.Read(data, 0, data.Length);
                        
                        if (recv > 0)
                        {
                            messageTemp += System.Text.Encoding.UTF8.GetString(data);
                            messageTemp = messageTemp.Replace("\0", "");
                            // Lines end at \r, and \n is removed, so both \r\n and a lone \r mark
                            // a line end.
                            if (messageTemp.Contains("\r\n") || messageTemp.Contains("\r"))
                            {
                                messageTemp = messageTemp.Replace("\n", "");
                                // Every element but the last is a complete line. Lines of one
                                // character or less are skipped and a leading tab is removed. For
                                // example, "AB\r\tCD\rE" dispatches "AB" and "CD" and keeps "E"
                                // for the next read.
                                uposTab = messageTemp.Split('\r');
                                try
                                {
                                    foreach (var l in uposTab.Take(uposTab.Length - 1))
                                        if (l.Length > 1)
                                        {
                                            if (l[0] == '\t')
                                                RecognizeDeviceAndSelectWriteMethod(l.Substring(1, l.Length - 1));
                                            else
                                                RecognizeDeviceAndSelectWriteMethod(l);
                                        }
                                }
                                catch { }
                                messageTemp = uposTab[uposTab.Length - 1];
                            }
                        }
                        else
                            return;
                    }
                    catch (ArgumentNullException e)
                    {
                        Thread.Sleep(5);
                        if (Quasaren.Common.Root.Setup.PosLogger)
                            Quasaren.Common.Root.LogSystemObject.AddLogException("Pos:" + Name + " port:" + Lan._Port + " operation: Error in connection  exception:" + e);
                    }
                    catch (System.Exception ex)
                    {

                        if (Quasaren.Common.Root.Setup.PosLogger)
                            Quasaren.Common.Root.LogSystemObject.AddLogException("Pos:" + Name + " port:" + Lan._Port + " operation: Error in connection  exception:" + ex);
                        // Other errors, such as read timeouts, keep the loop running while the
                        // socket is still connected; a lost connection makes the method return so
                        // the caller can reconnect.
                        if (!(isDefaultInClientMode ? clientForDefault : client).Client.Connected)
                            return;
                    }
                }
            }
        }

        private void TCPListener_POSNET()
        {
            while (working)
            {
                try
                {
                    if(clienttt != null)
                        clienttt.Close();
                    clienttt = new TcpClient(Lan._IpAddress, Lan._Port);

                    stream = clienttt.GetStream();
                    working = true;

                    byte[] data = new byte[1024];

                    string message;

                    {
                        NetworkStream stream2 = clienttt.GetStream();

                        int i = 0;
                        stream2.ReadTimeout = 1;
                        while (working)
                        {
                            try
                            {
                                //Warunek kiedy rozlacza sie klient
                                if (IsClientDisconnected(clienttt))
                                {
                                    break;
                                }

                                if (stream2.DataAvailable)
                                {
                                    data = new byte[1024];
                                    i = stream2.Read(data, 0, data.Length);
                                   
                                    message = System.Text.Encoding.GetEncoding(1250).GetString(data, 0, i);
                                    message = message.Replace('\n', ' ');

                                    RecognizeDeviceAndSelectWriteMethod(message.Replace("\0", ""));
                                }
                                else
                                {
                                    // With no data waiting the loop sleeps 500 ms, so new data is
                                    // picked up within about half a second.
                                    Thread.Sleep(500);
                                }
                            }
                            catch (ArgumentNullException)
                            {
                                Thread.Sleep(5);
                            }
                        }
                        clienttt.Close();
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.ToString());
                }
                if(clienttt != null)
                    clienttt.Close();
                Thread.Sleep(100);
            }
        }

        private void TCPListener_VideoAnaliticsName()
        {
            while (working)
            {
                try
                {
                    if (videoAnalyticsListener != null)
                        videoAnalyticsListener.Stop();
                    videoAnalyticsListener = new TcpListener(IPAddress.Any, Lan._Port);

                    if (videoAnalyticsListener != null)
                    {
                        videoAnalyticsListener.Start();

                        while (working)
                        {

                            try
                            {
                                TcpClient client = videoAnalyticsListener.AcceptTcpClient();
                                if (client != null)
                                {
                                    NetworkStream stream = client.GetStream();
                                    stream.ReadTimeout = 1000;

                                    string pomocnicze = "";
                                    byte[] data = new byte[2048];
                                    // Read returns 0 when the peer closes, which ends the
                                    // collection loop; an exception from Read also ends it,
                                    // through the break.
                                    int recv2 = stream.Read(data, 0, data.Length);
                                    while (recv2 > 0)
                                    {
                                        try
                                        {
                                            pomocnicze +=
                                            System.Text.Encoding.UTF8.GetString(data, 0, recv2);
                                            recv2 = stream.Read(data, 0, data.Length);
                                        }
                                        catch
                                        {
                                            break;
                                        }
                                    }

                                    RecognizeDeviceAndSelectWriteMethod(pomocnicze.Replace("\0", ""));

                                    client.Close();
                                }
                            }
                            catch (Exception e)
                            {
                                // In this handler the name client refers to the class field,
                                // because the local connection is declared inside the try block.
                                if (client != null)
                                    client.Close();
                                Thread.Sleep(500);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // A failed listener is stopped and discarded, and the outer loop makes a new
                    // one after 500 ms.
                    if (videoAnalyticsListener != null)
                    {
                        videoAnalyticsListener.Stop();
                        videoAnalyticsListener = null;
                    }
                    Thread.Sleep(500);
                }
            }
        }

        private void TCPListener_ANPR()
        {
            while (working)
            {
                try
                {
                    //Wysyłamy do kamery NUMBER-OK żądanie o najechanie PlateColor itp
                    ANPR_NumberOK md = new ANPR_NumberOK(lan);
                    md.WritePacketHeaderFrame();
                
    
                    while (working)
                    {
                        if (md.ReadIsGood())
                        {
                            // working is checked again after the read, so a response that arrives
                            // after a stop request is not written.
                            if (!working)
                                break;
                            string message = md.LastDataResponse;
                            NumberOkWriter(message);
                        }
                        else
                        {
                            break;
                        }

                        Thread.Sleep(50);
                    }

                    md.Close();
           
                }
                catch (Exception e)
                {
                }

                Thread.Sleep(500);
            }
        }

        /* ------------------------------------------ END THREAD -------------------------------------------------------------------------- */
#region "REDIRECT DE MESSAGES - FOR DEFAULT / POSNET / THERMAL / ANPR METHODS "

        /// <summary>
        /// WYŁĄCZNIK KOMUNIKACJI - wchodzi komunikat i dla każdego typu selektuje odpowiednią metodę sortowania w Pos_Engine do odfiltrowania interesujących nas komunikatów z POS / ANPR 
        /// </summary>
        /// <param name="message">wchodzacy komunikat od kasy lub ANPR</param>
        private void RecognizeDeviceAndSelectWriteMethod(string message)
        {
            // The unfiltered text is kept for "NUMBER-OK" because NumberOkWriter splits frames on
            // character code 3, which RemoveWrongCharacters removes.
            stampOSD = DateTime.Now;
            string rawMessage = message;
            message = RemoveWrongCharacters(message);

            // KOLOR NA BARZE
            if (Pos_engine.Instance.PosColorBarActive)
                if (message.Length > 3)
                    ic.CameraStats.TimeStampLastComunicate = DateTime.Now;

            // This check is separate from the chain below, so a video analytics message also
            // reaches the final else block, where it is split but matches neither writer, and only
            // the pauses there apply.
            if (PosType == videoAnalyticsName)
                VideoAnalyticsWriter(message);
            if (PosType == "NUMBER-OK")
                NumberOkWriter(rawMessage);
            else
            if (posType == "THERMAL")
                ThermalWriter(message);
            else
            {
                // Without separator mode, a "Default" or "POSNET" message may hold several lines
                // separated by \r, and each part is handled on its own.
                string[] tab = message.Split('\r');

                if (Separator == true && posType == "Default")
                {
                    DefaultWriter(message);
                }
                else
                {
                    foreach (string m in tab)
                    {
                        // When the message has more than two parts, each part waits 100 ms on the
                        // receiving thread; a message with five parts costs 500 ms.
                        if (tab.Length > 2)
                            Thread.Sleep(100);
                        // Parts of two characters or fewer are dropped.
                        if (m.Length > 2)
                            if (m != null && posType != null)
                            {
                                if (posType == "POSNET")
                                    POSNETWriter(m);
                                if (PosType == "Default")
                                    DefaultWriter(m);
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Filtracja znaków niechcianych
        /// </summary>
        /// <param name="message">filtrowany komunikat</param>
        /// <returns>filtrowany komunikat</returns>
        public string RemoveWrongCharacters(string message)
        {
            // Removes every occurrence of the seven listed control characters; all other
            // characters, including \r, \n and \t, are kept.
            message = message.Replace((char)16 + "", "");
            message = message.Replace((char)5 + "", "");
            message = message.Replace((char)24 + "", "");
            message = message.Replace((char)7 + "", "");
            message = message.Replace((char)2 + "", "");
            message = message.Replace((char)3 + "", "");
            message = message.Replace((char)0 + "", "");
            return message;
        }

        /// <summary>
        /// metoda zapisuje tekst do bazy danych i pokazuje go na OnScreenDisplayu obszaru nagrywanej kamery typu POS
        /// </summary>
        /// <param name="clientMessage">komunikat przekazywany do metody</param>
        private void VideoAnalyticsWriter(string clientMessage)
        {
            // Messages of 50 characters or fewer are ignored. Longer ones are queued as live text
            // and then parsed with this device, and every parsed line is shown in yellow on every
            // linked camera.
            if (clientMessage.Length > 50)
            {
                if (receipt == null) receipt = new List<Receipt_line_and_date>();
                color = Color.Yellow;

                SendToClient(clientMessage, false);
                List<string> splittedStrings = Pos_engine.VideoAnalyticsParser(clientMessage, true, this);

                foreach (IPos d in ipos)
                {
                    foreach (string s in splittedStrings)
                    {
                        d.AddPosLine(new PosListView(s, color));
                    }
                }
            }
        }

        /// <summary>
        /// metoda zapisuje tekst do bazy danych i pokazuje go na OnScreenDisplayu obszaru nagrywanej kamery typu ANPR
        /// </summary>
        /// <param name="message">komunikat przekazywany do metody</param>
        private void NumberOkWriter(string message)
        {
             // Splits the raw message into frames at character code 3 and handles each frame of 3
             // to 1499 characters. A frame of 2 or of 1500 characters is skipped.
             string[] tab = message.Split(Convert.ToChar(3));

            #region DEVELOPER-MODE
            // Both calls receive every message, before any frame is filtered by length.
            DeveloperMenager.Log(new string[] { message });
            DeveloperMenager.SaveFile(tab, "ANPR", true, ".txt");
            #endregion DEVELOPER-MODE

            foreach (var i in tab)
            {
                if (i.Length > 2 && i.Length < 1500)
                {
                    if (Pos_engine.Instance.PosColorBarActive)
                        ic.CameraStats.TimeStampLastComunicate = DateTime.Now;

                    // ANPR-2
                    if (posType == "ANPR-2")
                        NumberOkChannel = ANPR2_Settings.CommunicationSettings.ChannelNumber;

                    List<string> splittedStrings = Pos_engine.ANPRParser_ForSerwer(i, this, NumberOkChannel).Split('\n').ToList();

                    // True when the parser returns exactly an empty string; such frames are
                    // neither queued nor shown.
                    bool strings = splittedStrings != null && splittedStrings.Count == 1 && splittedStrings[0] == "";
                    if (!strings)
                    {
                        // The raw frame, not the parsed text, is queued as live text with IsAnpr
                        // true, and only when the first parsed line is non-empty.
                        if (splittedStrings?.Count > 0 && splittedStrings[0] != "")
                            SendToClient(i, true);

                        foreach (IPos d in ipos)
                        {
                            foreach (string s in splittedStrings)
                                d.AddPosLine(new PosListView(s, color));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Send to PosPostThread to prepare Transaction from Receipt buffer
        /// </summary>
        /// <param name="message"></param>
        /// <param name="IsAnpr"></param>
        private void SendToClient(string message, bool IsAnpr = false)
        {
            // Does nothing in client mode. Otherwise it adds one live-text entry per stream id,
            // each tagged with that id, to the engine queue if the queue exists; with no stream
            // ids nothing is queued.
            if (!Root.IsClientMode)
            {
                PosTextStream posTextStream = PosTextStream.CreateLiveText(message, IsAnpr);

                if (streamId?.Count > 0)
                {
                    foreach (Int64 st in StreamId)
                    {
                        // A new entry is created for each stream so that each StreamId goes on its
                        // own object; the one created before the loop is replaced.
                        posTextStream = PosTextStream.CreateLiveText(message, IsAnpr);
                        posTextStream.StreamId = (int)st;
                        if (Pos_engine.Instance.PTSQUEUE != null)
                        {
                            {
                                Pos_engine.Instance.PTSQUEUE.Add(posTextStream);
                            }
                        }
                    }
                }
            }
        }

        private void ThermalWriter(string message)
        {
            string rawMessage = message;
            if (receipt == null) receipt = new List<Receipt_line_and_date>();
            if (thermal_transaction == null) thermal_transaction = new ThermalTransaction(thermal_kasa, thermal_kasjer);
            color = Color.Yellow;

            SendToClient(message, false);
            string toWrite = Pos_engine.ThermalParser2(message, true, this);

            foreach (IPos d in ipos)
            {
                List<string> splittedString = Pos_engine.ThermalParser2(rawMessage, false, null).Split('\n').ToList();
                
                foreach (string s in splittedString)
                    d.AddPosLine(new PosListView(s, color));
            }
        }
        
        /// <summary>
        /// metoda zapisuje tekst do bazy danych i pokazuje go na OnScreenDisplayu typu POS
        /// </summary>
        /// <param name="message">komunikat przekazywany do metody</param>
        private void DefaultWriter(string message)
        {
            // Adds the line to the receipt buffer, queues it as live text, shows it in its
            // condition colour and then decides whether the buffer is a finished receipt. In
            // separator mode every message is a receipt. Otherwise a receipt ends at the end
            // marker, or is cut short when a second start marker arrives.
            string rawMessage = message;

            if (message != null)
            {
                message = message.Replace("\r", "");

                if (receipt == null) receipt = new List<Receipt_line_and_date>();
                // The raw text is stored when Separator is set and the type is not "Default";
                // otherwise the line is stored without \r.
                if (Separator == true && PosType != "Default")
                    receipt.Add(new Receipt_line_and_date(rawMessage));
                else
                    receipt.Add(new Receipt_line_and_date(message));

                // More than 100 lines without a flush clears the buffer, including the line just
                // added; with 100 lines held, the next line empties it.
                if (receipt.Count > 100)
                {
                    Thread.Sleep(2);
                    receipt.Clear();
                }

                // A blank live-text entry goes before each receipt start line and before every
                // separator-mode message, marking a gap between receipts.
                if (
                    (Separator == false && ReceiptsStartLine != null && message.Contains(ReceiptsStartLine))
                    ||
                    (Separator == true && PosType == "Default"))
                    SendToClient(" ", false);
                SendToClient(message, false);
                // Cameras are looked up again when the list is empty, which covers a camera that
                // was not found when the listener started.
                if (ipos.Count == 0) UpdateIPosStreamsList();
                // CheckColorCondition also runs the event checks, so conditions are evaluated once
                // per camera: with two cameras they are tested twice, and with none they are not
                // tested.
                foreach (IPos d in ipos)
                    d.AddPosLine(new PosListView(message, CheckColorCondition(message)));

                /* --------- PIERWSZE ::SEPARATOR --------------*/
                if (PosType == "Default" && Separator == true)
                {
                    // In separator mode each message is written as its own receipt when the
                    // database is connected, and the buffer is cleared either way.
                    if (Pos_engine.Instance.pdb.IsConnected())
                        WriteRawLineToDB(receipt);
                    receipt.Clear();
                }
                else 
                /* --------- START OF RECEIPT --------------*/
                if (ReceiptsStartLine != null && message.Contains(receiptsStartLine) && Upos_Is2StartFrame(receiptsStartLine) > 1 && receipt.Count > 1)
                {
                    temp = new Receipt_line_and_date(receipt[receipt.Count - 1].Line, receipt[receipt.Count - 1].Date);
                    receipt.RemoveAt(receipt.Count - 1);
                    receipt.Add(new Receipt_line_and_date("Connection lost", receipt[receipt.Count - 1].Date.AddSeconds(3)));
                    if (Pos_engine.Instance.pdb.IsConnected())
                    {
                        foreach (IPos d in ipos)
                            d.AddPosLine(new PosListView(" "));

                        WriteRawLineToDB(receipt);
                    }

                    receipt.Clear();
                    receipt.Add(new Receipt_line_and_date(temp.Line, temp.Date));

                }
                /* --------- END OF RECEIPT --------------*/
                if (PosType == "Default" && Separator == false)
                    if (receiptsEndLine != null &&
                        message.Contains(receiptsEndLine) && receipt.Count > 2)
                    {
                        if (Pos_engine.Instance.pdb.IsConnected())
                        {
                            foreach (IPos d in ipos)
                                d.AddPosLine(new PosListView(" "));

                            WriteRawLineToDB(receipt);
                        }
                        receipt.Clear();

                    }

            }
        }

        /// <summary>
        /// metoda zapisuje informacje o kolorze dla kamery typu POS
        /// </summary>
        /// <param name="message">komunikat przekazywany do metody</param>
        private void POSNETWriter(string message)
        {
            // Handles one "POSNET" frame by type. Login, logout, payment, cash-out and drawer
            // frames are stored on their own at once. Package complete or cancel frames are stored
            // with the start of the current package. Any other frame is buffered until a receipt
            // completes or is cancelled.
            int rl = 0;

            if (message != null)
            {
                message = message.Replace("\r", "");
               
                if (receipt == null) receipt = new List<Receipt_line_and_date>();

                // These single-operation frames never enter the receipt buffer; each is sent alone
                // to AddSingularOperations.
                if (Posnet.GetFrameType(message) == PosnetFrameType.CashierLogin
                    || Posnet.GetFrameType(message) == PosnetFrameType.CashierLogout
                    || Posnet.GetFrameType(message) == PosnetFrameType.Payment
                    || Posnet.GetFrameType(message) == PosnetFrameType.CashOut
                    || Posnet.GetFrameType(message) == PosnetFrameType.Drawer                    )
                {
                    List<Receipt_line_and_date> tempList;
                    if (Posnet.GetFrameType(message) == PosnetFrameType.CashierLogin || Posnet.GetFrameType(message) == PosnetFrameType.CashierLogout)
                    {
                        foreach (IPos d in ipos)
                            d.AddPosLine(new PosListView(" "));
                    }

                    tempList = new List<Receipt_line_and_date>();
                    tempList.Add(new Receipt_line_and_date(message));
                    PosnetDbManager.AddSingularOperations(tempList, this);
                    tempList.Clear();
                }
                else
                if (Posnet.GetFrameType(message) == PosnetFrameType.PackageComplete || Posnet.GetFrameType(message) == PosnetFrameType.PackageCancelation)
                {
                    List<Receipt_line_and_date> tempList = new List<Receipt_line_and_date>();
                    // The package start is taken from the buffered receipt and paired with this
                    // closing frame; the frame itself is not buffered.
                    tempList.Add(Posnet.GetCurrentPackageStart(receipt));
                    tempList.Add(new Receipt_line_and_date(message));
                    PosnetDbManager.AddPackages(tempList, this);
                }
                else
                    receipt.Add(new Receipt_line_and_date(message));
                // More than 500 buffered lines without a receipt end clears the buffer.
                if (receipt.Count > 500)
                {
                    Thread.Sleep(10);
                    receipt.Clear();
                }

                /* --------- START OF RECEIPT --------------*/
                if (Posnet.GetFrameType(message) == PosnetFrameType.SaleBegin || Posnet.GetFrameType(message) == PosnetFrameType.CashierLogin
                    || Posnet.GetFrameType(message) == PosnetFrameType.CashierLogout)
                    SendToClient("  ", false);
                SendToClient(message, false);
                /* --------- MARKING KOLOR POSNET--------------*/
                Color color = CheckColorCondition(message);
                // A blank line on the cameras separates a new sale from earlier output.
                if (Posnet.GetFrameType(message) == PosnetFrameType.SaleBegin)
                {
                    foreach (IPos d in ipos)
                        d.AddPosLine(new PosListView(" "));
                }
                foreach (var d in ipos)
                    d.AddPosLine(new PosListView(Posnet.PosnetFrameParser(message), color));

                /* --------- END OF RECEIPT --------------*/
                if ((Posnet.GetFrameType(message) == PosnetFrameType.ReceiptCompleted || Posnet.GetFrameType(message) == PosnetFrameType.ReceiptCancelation) && receipt.Count > 2)
                {
                    // The lock is shared with WriteRawLineToDB. AddRawLine sets rl through ref
                    // before the receipt is written with it, and the buffer is cleared even when
                    // the database is not connected.
                    lock (o)
                    {
                        PosnetDbManager.AddRawLine(this, ref rl);
                        if (Pos_engine.Instance.pdb.IsConnected())
                            PosnetDbManager.WritePosnetToDB(receipt, rl, this);
                        receipt.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// metoda liczy linie paragonu zawierające podany wyraz
        /// </summary>
        /// <param name="_word">szukany wyraz</param>
        /// <returns>liczba linii zawierających wyraz</returns>
        private int Upos_Is2StartFrame(string _word)
        {
            // Counts buffered lines that contain the word anywhere; with start marker "START" and
            // lines "START 1", "x", "START 2" it returns 2.
            int count = 0;
            for (int i = 0; i < receipt.Count; i++)
            {
                if(receipt[i].Line.Contains(_word))
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Runs the event checks first, then picks the line colour: red on a match, otherwise
        /// Color.Empty. "Default" uses colorEventRule, which needs more than one character;
        /// "POSNET" uses the rule group in ColorsChoiceParserMethod; every other type returns
        /// Color.Empty.
        /// </summary>
        Color CheckColorCondition(string message)
        {

            if (message != null)
            {
                CheckEventsCondition(message);
                if (colorEventRule != null && colorEventRule.Length > 1 && posType == "Default")
                    if (PosDevice.StaticTools.IsSourcMatchTextCondition(message, colorEventRule) == true)
                        return Color.Red;
                    else
                        return Color.Empty;
                else
                if (posType == "POSNET")
                {
                    if (ColorsChoiceParserMethod == 1)
                    {
                        // Sale frames are tab-separated: field 1 is checked against PLU, 3 against
                        // the name, and 5 and 6, after ConvertToGrosz, against price and value.
                        // Reversal frames match when ColorsStornowanie is set, and unrecognised
                        // frames when it is clear.
                        string[] str = message.Split('\t');

                        if (Quasaren.Pos.PosDevice.Posnet.Posnet.GetFrameType(message) == PosnetFrameType.ReceiptReversal && ColorsStornowanie &&
                            PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(str[1], ColorsPLU) &&
                            PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(PosDevice.StaticTools.ConvertToGrosz(str[5]), ColorsCena) &&
                            PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(PosDevice.StaticTools.ConvertToGrosz(str[6]), ColorsWartosc) &&
                            PosDevice.StaticTools.IsSourcMatchTextCondition(str[3], ColorsNazwaTowaru) &&
                            ColorsChoiceParserMethod == 1)
                            return Color.Red;
                        else
                        if (Quasaren.Pos.PosDevice.Posnet.Posnet.GetFrameType(message) == PosnetFrameType.Unknow && ColorsStornowanie == false && str.Length > 6 &&
                            PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(str[1], ColorsPLU) &&
                            PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(PosDevice.StaticTools.ConvertToGrosz(str[5]), ColorsCena) &&
                            PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(PosDevice.StaticTools.ConvertToGrosz(str[6]), ColorsWartosc) &&
                            PosDevice.StaticTools.IsSourcMatchTextCondition(str[3], ColorsNazwaTowaru) &&
                            ColorsChoiceParserMethod == 1)
                            return Color.Red;
                    }

                    if (Quasaren.Pos.PosDevice.Posnet.Posnet.GetFrameType(message) == PosnetFrameType.CashierLogin && ColorsLogowanie &&
                        ColorsChoiceParserMethod == 2)
                        return Color.Red;

                    else
                    if (Quasaren.Pos.PosDevice.Posnet.Posnet.GetFrameType(message) == PosnetFrameType.CashierLogout && ColorsWylogowanie &&
                        ColorsChoiceParserMethod == 2)
                        return Color.Red;
                    else
                    if (Quasaren.Pos.PosDevice.Posnet.Posnet.GetFrameType(message) == PosnetFrameType.Payment && ColorsWplata &&
                        ColorsChoiceParserMethod == 3)
                        return Color.Red;
                    else
                    if (Quasaren.Pos.PosDevice.Posnet.Posnet.GetFrameType(message) == PosnetFrameType.CashOut && ColorsWyplata &&
                        ColorsChoiceParserMethod == 3)
                        return Color.Red;
                    else
                    if (Quasaren.Pos.PosDevice.Posnet.Posnet.GetFrameType(message) == PosnetFrameType.Drawer &&
                        ColorsChoiceParserMethod == 4)
                        return Color.Red;
                    else
                    if (Quasaren.Pos.PosDevice.Posnet.Posnet.GetFrameType(message) == PosnetFrameType.PackageComplete && ColorsZakonczone &&
                        ColorsChoiceParserMethod == 5)
                        return Color.Red;
                    else
                    if (Quasaren.Pos.PosDevice.Posnet.Posnet.GetFrameType(message) == PosnetFrameType.PackageCancelation && ColorsAnulowane &&
                        ColorsChoiceParserMethod == 5)
                        return Color.Red;
                    else
                    if (Quasaren.Pos.PosDevice.Posnet.Posnet.GetFrameType(message) == PosnetFrameType.StartPacking && ColorsChoiceParserMethod == 5 && ColorsRozpoczecie)
                        return Color.Red;
                    else
                    if (Quasaren.Pos.PosDevice.Posnet.Posnet.GetFrameType(message) == PosnetFrameType.DiscountOrCoating1 || Quasaren.Pos.PosDevice.Posnet.Posnet.GetFrameType(message) == PosnetFrameType.DiscountOrCoating2)
                    {
                        // Discount frames need field 3 to equal "1" and field 5 to match
                        // ColorsRabat. Percent ignores field 4, Currency needs field 4 to be "1",
                        // and Both needs it to be "0".
                        string[] tab = message.Split('\t');
                        if (tab[3] == "1" &&
                        PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(PosDevice.StaticTools.ConvertToGrosz(tab[5]), ColorsRabat) &&
                        ColorsRabatTyp == (int)Quasaren.Common.Enums.Discount.Percent &&
                        ColorsChoiceParserMethod == 6)
                            return Color.Red;
                        else
                        if (tab[3] == "1" &&
                        PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(PosDevice.StaticTools.ConvertToGrosz(tab[5]), ColorsRabat) &&
                        tab[4] == "1" &&
                        ColorsRabatTyp == (int)Quasaren.Common.Enums.Discount.Currency &&
                        ColorsChoiceParserMethod == 6)
                            return Color.Red;
                        else
                        if (tab[3] == "1" &&
                        PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(PosDevice.StaticTools.ConvertToGrosz(tab[5]), ColorsRabat) &&
                        tab[4] == "0" &&
                        ColorsRabatTyp == (int)Quasaren.Common.Enums.Discount.Both &&
                        ColorsChoiceParserMethod == 6)
                            return Color.Red;
                    }
                }
            }
            return Color.Empty;
        }

        void CheckEventsCondition(string message)
        {
            if (message != null)
            {
                foreach (var c in LCondition)
                {
                    if (posType == "Default" && c.triggerEventRule != null && c.triggerEventRule.Length > 1)
                        if (PosDevice.StaticTools.IsSourcMatchTextCondition(message, c.triggerEventRule) == true)
                        {
                            if (c.triggerEventRule.Length > 0)
                                TriggerOn(c);
                        }
                        else
                            c.IsOn = InputOutputState.OFF;
                    else
                    if (posType == "POSNET")
                    {
                        if (c.EventsChoiceParserMethod == 1)
                        {
                            string[] str = message.Split('\t');
                            if (Quasaren.Pos.PosDevice.Posnet.Posnet.GetFrameType(message) == PosnetFrameType.ReceiptReversal && c.EventsStornowanie &&
                                PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(str[1], c.EventsPLU) &&
                                PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(PosDevice.StaticTools.ConvertToGrosz(str[5]), c.EventsCena) &&
                                PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(PosDevice.StaticTools.ConvertToGrosz(str[6]), c.EventsWartosc) &&
                                PosDevice.StaticTools.IsSourcMatchTextCondition(str[3], c.EventsNazwaTowaru) &&
                                c.EventsChoiceParserMethod == 1)
                                TriggerOn(c);
                            else
                            if (Quasaren.Pos.PosDevice.Posnet.Posnet.GetFrameType(message) == PosnetFrameType.Unknow && c.EventsStornowanie == false &&
                                PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(str[1], c.EventsPLU) &&
                                PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(PosDevice.StaticTools.ConvertToGrosz(str[5]), c.EventsCena) &&
                                PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(PosDevice.StaticTools.ConvertToGrosz(str[6]), c.EventsWartosc) &&
                                PosDevice.StaticTools.IsSourcMatchTextCondition(str[3], c.EventsNazwaTowaru) &&
                                c.EventsChoiceParserMethod == 1)
                                TriggerOn(c);
                        }
                        //If zostanie wykryta sprzedaż storno ( str[0]=9 ) lub z wykreśleniem (str[0]=1) i równocześnie zgodność z powyższymi warunkami kolorowania to włącz komunikat         
                        if (Quasaren.Pos.PosDevice.Posnet.Posnet.GetFrameType(message) == PosnetFrameType.CashierLogin && c.EventsLogowanie &&
                        c.EventsChoiceParserMethod == 2)
                            TriggerOn(c);
                        else
                        //Jeżeli wykryta została wylogowanie kasjera ( str[0]=k ) i równocześnie włączone logowanie kasjera w zakładce melduj to włącz komunikat         
                        if (Quasaren.Pos.PosDevice.Posnet.Posnet.GetFrameType(message) == PosnetFrameType.CashierLogout && c.EventsWylogowanie &&
                        c.EventsChoiceParserMethod == 2)
                            TriggerOn(c);
                        else
                        //If została zarejestrowana wpłata ( str[0]=W ) lub wypłata( str[0]=X) i func włączone to zgłoś wpłate/wypłate
                        if (Quasaren.Pos.PosDevice.Posnet.Posnet.GetFrameType(message) == PosnetFrameType.Payment && c.EventsWplata &&
                        c.EventsChoiceParserMethod == 3)
                            TriggerOn(c);
                        else
                        if (Quasaren.Pos.PosDevice.Posnet.Posnet.GetFrameType(message) == PosnetFrameType.CashOut && c.EventsWyplata &&
                        c.EventsChoiceParserMethod == 3)
                            TriggerOn(c);
                        else
                        //Jeżeli zarejestrowane zostanie otwarcie szuflady ( str[0] =* ) to zgłoś
                        if (Quasaren.Pos.PosDevice.Posnet.Posnet.GetFrameType(message) == PosnetFrameType.Drawer &&
                        c.EventsChoiceParserMethod == 4)
                            TriggerOn(c);
                        else
                        //Jeżeli zarejestrowano paczkę zakończoną (str[0]=P) i zaznaczone zostało zakończenie paczek w ustawieniach zaznaczeń z sekcji zdarzenia to zgłosićże paczka została zakończona
                        if (Quasaren.Pos.PosDevice.Posnet.Posnet.GetFrameType(message) == PosnetFrameType.PackageComplete && c.EventsZakonczone &&
                        c.EventsChoiceParserMethod == 5)
                            TriggerOn(c);
                        else
                        //Jeżeli wykryto paczkę anulowaną(str[0]=p ) i zaznaczone zostało anulowanie paczek w ustawieniach zaznaczeń z sekcji zdarzenia to zgłosić, że paczka została anulowana
                        if (Quasaren.Pos.PosDevice.Posnet.Posnet.GetFrameType(message) == PosnetFrameType.PackageCancelation && c.EventsAnulowane &&
                        c.EventsChoiceParserMethod == 5)
                            TriggerOn(c);
                        else
                        //Jeżeli wykryto rozpoczęcie paczki (str[0]=6 ) i zaznaczone zostało rozpoczęcie paczek w ustawieniach zaznaczeń z sekcji zdarzenia to zgłosić, że paczka została rozpoczęta
                        if (Quasaren.Pos.PosDevice.Posnet.Posnet.GetFrameType(message) == PosnetFrameType.StartPacking && c.EventsRozpoczecie &&
                        c.EventsChoiceParserMethod == 5)
                            TriggerOn(c);
                        else
                        if (Quasaren.Pos.PosDevice.Posnet.Posnet.GetFrameType(message) == PosnetFrameType.DiscountOrCoating1 || Quasaren.Pos.PosDevice.Posnet.Posnet.GetFrameType(message) == PosnetFrameType.DiscountOrCoating2)
                        {
                            // Same discount rules as CheckColorCondition, using the condition's
                            // own EventsRabat and EventsRabatTyp.
                            string[] str = message.Split('\t');
                            if (str[3] == "1" &&
                            PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(PosDevice.StaticTools.ConvertToGrosz(str[5]), c.EventsRabat) &&
                            c.EventsRabatTyp == (int)Common.Enums.Discount.Percent &&
                            c.EventsChoiceParserMethod == 6)
                                TriggerOn(c);
                            else
                            if (str[3] == "1" &&
                            PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(PosDevice.StaticTools.ConvertToGrosz(str[5]), c.EventsRabat) &&
                            str[4] == "1" &&
                            c.EventsRabatTyp == (int)Common.Enums.Discount.Currency &&
                            c.EventsChoiceParserMethod == 6)
                                TriggerOn(c);
                            else
                            if (str[3] == "1" &&
                            PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(PosDevice.StaticTools.ConvertToGrosz(str[5]), c.EventsRabat) &&
                            str[4] == "0" &&
                            c.EventsRabatTyp == (int)Common.Enums.Discount.Both &&
                            c.EventsChoiceParserMethod == 6)
                                TriggerOn(c);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Marks the condition ON and records the time; the IsOn property later reads and clears
        /// the flag.
        /// </summary>
        public void TriggerOn(Condition c)
        {
            c.IsOn = InputOutputState.ON;
            c.lastOnStamp = DateTime.Now;
        }

        /// <summary>
        /// Pushes 50 blank lines to every linked IPos camera so that earlier text scrolls off the
        /// display; it also leaves ic pointing at the last camera looked up.
        /// </summary>
        public void ClearOSD()
        {
            if (StreamId != null)
            {
                foreach (Int64 st in StreamId)
                {
                    ic = Quasaren.Common.Root.BaseQuasarenRoot.Devices.GetCameraById((int)st);
                    if (ic is IPos)
                    {
                        for(int d = 0; d<50; d++)
                            (ic as IPos).AddPosLine(new PosListView(" "));
                    }
                }
            }
        }

        /// <summary>
        /// Removes \0 from each line in place, changing the caller's list. Under the lock it takes
        /// the next receipt index and adds a receipt insert dated with the first line to SQLBuffer,
        /// then one raw_line insert per line except a bare "\n". Single quotes are doubled, so O'K
        /// is stored as O''K.
        /// </summary>
        private void WriteRawLineToDB(List<Receipt_line_and_date> _receipt)
        {
            for(int i = 0; i< _receipt.Count; i++)
                _receipt[i].Line = _receipt[i].Line.Replace("\0", "");

            if (_receipt == null) _receipt = new List<Receipt_line_and_date>();
            else
            {
                try
                {
                    lock (o)
                    {
                        int currentReceiptIndex = Pos_engine.Instance.GetDBReceiptIndex();
                        // With an empty list, _receipt[0] throws before this statement is added;
                        // the outer catch swallows it and no statements are queued.
                        Pos_engine.Instance.SQLBuffer.Add("INSERT INTO receipt (id,receipt_name,receipt_type, pos_id, pos_name, date_time) VALUES (" + currentReceiptIndex.ToString() + ",'" + StaticTexts.text_PosGridSaleSale + "',0," + this.Id.ToString() + ",'" + this.Name?.Replace("'", "''") + "','" + _receipt[0].Date.ToString(PosDevice.StaticTools.FullDateAndTimeFormat) + "')");

                        foreach (Receipt_line_and_date rc in _receipt)
                            if (rc.Line != "\n")
                            {
                                try
                                {
                                    Pos_engine.Instance.SQLBuffer.Add("INSERT INTO raw_line (receipt_id, line,date_time) VALUES (" + currentReceiptIndex.ToString() + ",'" + rc.Line.Replace("'", "''") + "','" + rc.Date.ToString(PosDevice.StaticTools.FullDateAndTimeFormat) + "');");
                                }
                                catch { }
                            }
                    }
                }
                catch { }
            }
        }
#endregion "REDIRECT DE MESSAGES - FOR DEFAULT / POSNET / THERMAL / ANPR METHODS "

#region Properties
        /// <summary>
        /// Lists and combo boxes that show this object display its name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        public int Id
        {
            get
            {
                return id;
            }

            set
            {
                id = value;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }

            set
            {
                name = value;
            }
        }

        public LanPort Lan
        {
            get
            {
                return lan;
            }

            set
            {
                lan = value;
            }
        }

        public ComPort Com
        {
            get
            {
                return com;
            }

            set
            {
                com = value;
            }
        }

        public List<Int64> StreamId
        {
            get
            {
                return streamId;
            }

            set
            {
                streamId = value;
            }
        }

        public bool IsComDevice
        {
            get
            {
                return isComDevice;
            }

            set
            {
                isComDevice = value;
            }
        }

        public bool IsUDPDevice
        {
            get
            {
                return isUDPDevice;
            }

            set
            {
                isUDPDevice = value;
            }
        }

        public bool IsTCPDevice
        {
            get
            {
                return isTCPDevice;
            }

            set
            {
                isTCPDevice = value;
            }
        }

        public List<String> IgnoredList
        {
            get
            {
                return ignoredList;
            }

            set
            {
                ignoredList = value;
            }
        }

        public char NewLineChar
        {
            get
            {
                return newLineChar;
            }

            set
            {
                newLineChar = value;
            }
        }

        public string ReceiptsEndLine
        {
            get
            {
                return receiptsEndLine;
            }

            set
            {
                receiptsEndLine = value;
            }
        }

        public string ReceiptsStartLine
        {
            get
            {
                return receiptsStartLine;
            }

            set
            {
                receiptsStartLine = value;
            }
        }

        public string PosType
        {
            get
            {
                return posType;
            }

            set
            {
                posType = value;
            }
        }

        public string HighLihgt
        {
            get
            {
                return highlight;
            }

            set
            {
                highlight = value;
            }
        }
        /// <summary>
        /// Both init overrides only return a fixed text.
        /// </summary>
        public override string CloseInit(ICmd cmd)
        {
            return ("close init");
        }

        public override string OpenInit(ICmd cmd)
        {
            return ("open init");
        }

        /// <summary>
        /// Always reports visible; assignments are still passed to the base.
        /// </summary>
        [XmlIgnore]
        public override bool Visible
        {
            get
            {
                return true;
            }

            set
            {
                base.Visible = value;
            }
        }

        /// <summary>
        /// Both element properties return the device name.
        /// </summary>
        public string NameElement
        {
            get
            {
                return Name;
            }
        }

        public string DescriptionElement
        {
            get
            {
                return name;
            }
        }

        /// <summary>
        /// Returns the state of the first condition for the current scenario, or OFF when there is
        /// none.
        /// </summary>
        public InputOutputState GetIsOn()
        {
            foreach (var x in LCondition)
                if (x.ScenarioId == Pos_engine.Instance.GetScenario())
                    return x.IsOn;

            return InputOutputState.OFF;
        }

        /// <summary>
        /// Unlike GetIsOn, this updates every condition for the current scenario, not only the
        /// first.
        /// </summary>
        public void SetIsOn(InputOutputState value)
        {
            foreach (var x in LCondition)
                if (x.ScenarioId == Pos_engine.Instance.GetScenario())
                    x.IsOn = value;
        }

        /// <summary>
        /// MinValue means no condition exists for the current scenario.
        /// </summary>
        public DateTime GetLastStampNew()
        {
            foreach (var x in LCondition)
                if (x.ScenarioId == Pos_engine.Instance.GetScenario())
                    return x.lastOnStamp;

            return DateTime.MinValue;
        } 
       
        /// <summary>
        /// Reading consumes the event: an ON result sets the current scenario's conditions OFF, so
        /// two reads after one TriggerOn give ON and then OFF.
        /// </summary>
        public InputOutputState IsOn
        {
            get
            {
                if (GetIsOn() == InputOutputState.ON)
                {
                    SetIsOn(InputOutputState.OFF);
                    return InputOutputState.ON;
                }
                else
                    return InputOutputState.OFF;
            }

        }

        /// <summary>
        /// Time of the last trigger for the current scenario's first condition, or MinValue when
        /// there is none.
        /// </summary>
        public DateTime LastOnStamp => GetLastStampNew();
        #endregion Properties
    }
}
