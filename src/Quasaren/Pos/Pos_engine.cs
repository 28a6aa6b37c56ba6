/*
 * Runs the process-wide POS engine. It keeps the configured list of Pos sources and stores them as
 * XML. It turns raw lines from POSNET, thermal-printer, ANPR and video-analytics sources into
 * display text, highlight colours and condition triggers. On a server, StartPosList opens the
 * PosDB connection, connects every Pos and starts two background loops: Sender forwards queued
 * PosTextStream items, and SQLWriter runs the INSERT statements that the parsers and save helpers
 * put into SQLBuffer. On a client, questions go out through PosQuestion and answers come back
 * through UpdatePosPackage, which fills dtable_search and raises the flags that playback and
 * export code poll; most shared state is read and written through the Instance singleton.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.IO;
using System.Data;
using System.Globalization;

using System.Xml.Serialization;
using Quasaren.Common;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.InputOutput;
using Quasaren.Common.Base;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.InputOutput;
using Quasaren.Forms;
using Quasaren.Forms.NBase_GUI.Forms;
using static Quasaren.Vss.Configuration;
using Quasaren.Pos.PosDevice;
using System.Drawing;
using Quasaren.Pos.PosDevice.Posnet;
using Quasaren.Pos.Nodes;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Pos.PosDevice.ANPR;
using Quasaren.Pos.PosDevice.Thermal;

///***********************************************************************************************/
/// <summary>
/// pos engines must be singleton
/// </summary>

namespace Quasaren.Pos
{
    using Root = global::Quasaren.Common.Root;
    using Static = global::Quasaren.Common.Static;
    /// <summary>
    /// Stored with Storage using the XML serialization method in SaveConfigturation and read back
    /// by Load. The same object therefore carries both saved settings and runtime state such as
    /// threads, queues and search results.
    /// </summary>
    [ Serializable ]
    public sealed class Pos_engine : QuasarenObject, IPosEngine, IPosTextStream, IInputElementList, IInputBaseElement, IInputOutputBaseElement
    {
        public const int MaxSearchResults = 200;

        /// <summary>
        /// Holds the single engine built by Instance. It is volatile so that a thread which sees it
        /// as non-null outside the lock also sees the fully loaded object.
        /// </summary>
        private static volatile Pos_engine singleton;

        //Lock synchronization object
        private static Object syncRoot = new Object();


        //for yellow/red 
        #region yellow/red
        public int Scenario = -1;

        /// <summary>
        /// Number of POS lines a view keeps. LineCount exposes it, and IPosEngine.GetLineCount
        /// turns a stored 0 into 20.
        /// </summary>
        public int line_count = 20;
        /// <summary>
        /// Colour for highlighted POS lines. SetColor writes it on Instance rather than on the
        /// object it is called on, and GetColor forces its alpha to 255 before returning it.
        /// </summary>
        private Color line_color = Color.Red;
        /// <summary>
        /// Header line colour. HeaderlineColor falls back to Aqua whenever this field holds
        /// Color.Empty.
        /// </summary>
        private Color headerline_color = Color.Aqua;
        public bool PosColorBarActive { get; set; }
        /// <summary>
        /// LineColor and HeaderLineColor expose the two private Color fields through explicit
        /// conversions to and from Colour; reading and writing either one goes straight to the
        /// matching field.
        /// </summary>
        public Quasaren.Forms.NBase_GUI.Colour LineColor { get => (Quasaren.Forms.NBase_GUI.Colour)line_color; set => line_color = (Color)value; }
        public Quasaren.Forms.NBase_GUI.Colour HeaderLineColor { get => (Quasaren.Forms.NBase_GUI.Colour)headerline_color; set => headerline_color = (Color)value; }
        #endregion


        //engine for pos list and streams
        [XmlIgnore]
        public static Pos_engine Instance
        {
            // Creates the engine lazily with double-checked locking. The outer null test avoids
            // taking syncRoot on every access, and the inner test stops two threads that both saw
            // null from loading the configuration twice.
            get
            {
                if( singleton == null )
                {
                    lock( syncRoot )
                    {
                        if( singleton == null )
                        {
                            // Load always returns an engine: the stored file, the migrated old
                            // file, or a new default that is saved at once.
                            singleton = Load();
                            // A loaded engine can arrive without an SQL queue, and SQLWriter and
                            // the database save helpers all add to SQLBuffer. A queue is therefore
                            // created before the instance is returned to any caller.
                            if( singleton.SQLBuffer == null)
                            {
                                singleton.SQLBuffer = new SynchronizedCollection<string>();
                            }
                        }
                    }
                }
                return singleton;
            }
        }
        // -------------------------------------------- from old model
        //config
        private bool isRun = true;
        /// <summary>
        /// Backing list of configured POS sources. The PosList getter recreates it when it is null,
        /// so callers never get null.
        /// </summary>
        List<Pos> Poslist = new List<Pos>();
        /// <summary>
        /// AddPos, RemovePos, Research_pos and ClearPosList all change this list directly; nothing
        /// in this class locks it.
        /// </summary>
        public List<Pos> PosList // --------- here its possible to put  list of input outputs pos in pos dev engine and add IO Icam from there
        {
            get
            {
                if (Poslist == null)
                    Poslist = new List<Pos>();
                return Poslist;
            }

        }
        /// <summary>
        /// Last playback second for which GetPosTextFromDB returned text. It keeps the same second
        /// from being shown twice, and it is reset to MinValue when playback jumps backwards.
        /// </summary>
        public DateTime PlayerTime = DateTime.MinValue;

        /// <summary>
        /// Result list filled by GetReceiptsFromFile. This class never creates it, so a caller must
        /// assign it before that method runs.
        /// </summary>
        public List<Receipt> list;
        public string aviExportPath;

        // for sender
        [NonSerializedAttribute]
        public SynchronizedCollection<PosTextStream> PTSQUEUE = new SynchronizedCollection<PosTextStream>();
        [NonSerializedAttribute]
        public bool QueueWorks = false;
        /// <summary>
        /// Background thread running UpdateTextBufferPlayback. GetPosTextFromDB starts a new one
        /// only when none is alive.
        /// </summary>
        [NonSerializedAttribute]
        Thread ThreadPlayer;
        /// <summary>
        /// Thread running Sender. StartPosList starts it only when it is missing or has ended, so
        /// repeated starts do not create a second sender.
        /// </summary>
        [NonSerializedAttribute]
        Thread ThreadSender;
        /// <summary>
        /// Thread running SQLWriter, the only code that executes queued SQL statements and removes
        /// them.
        /// </summary>
        [NonSerializedAttribute]
        Thread ThreadSQLWriter;
        // ----------------------------------------------

        public Pos_engine()
        {
        }

        /// <summary>
        /// Starts server-side processing; a client does nothing here. It makes sure a connected
        /// PosDB exists, continues receipt numbering from the database, connects every configured
        /// Pos, and then starts the sender and SQL writer threads.
        /// </summary>
        public void StartPosList()
        {
            if( !Root.IsClientMode )
            {
                // A PosDB that is not connected is replaced by a new one and connected.
                // db_receipt_last_index is reread only on this reconnect path, so
                // GetDBReceiptIndex continues from the value GetDBReceiptLastIndex reports. For
                // example, 41 from the database makes the next receipt id 42.
                if( pdb == null )
                    pdb = new PosDB();
                if( !pdb.IsConnected() )
                {
                    pdb = new PosDB();
                    pdb.ConnectToPosDB();
                    db_receipt_last_index = pdb.GetDBReceiptLastIndex();
                }
                // Sources are connected only when the database connection succeeded; the worker
                // threads below start either way.
                if( pdb.IsConnected() && pdb != null )
                {
                    isRun = true;
                    foreach( Pos c in Pos_engine.Instance.PosList )
                    {
                        c.Connect();
                    }
                }
                // Fresh lock objects are assigned before the threads that lock on them start: mmm
                // in Sender, nnn in SQLWriter, and o for receipt numbering and the playback
                // thread.
                o = new object();
                mmm = new object();
                nnn = new object();
                // Each thread starts only when none is running, so calling StartPosList again does
                // not create duplicates. Both threads are background threads and end with the
                // process.
                if (ThreadSender == null || !ThreadSender.IsAlive)
                {
                    ThreadSender = new Thread(new ThreadStart(Sender));
                    ThreadSender.IsBackground = true;
                    ThreadSender.Start();
                }
                if ( ThreadSQLWriter == null || !ThreadSQLWriter.IsAlive)
                {
                    ThreadSQLWriter = new Thread(new ThreadStart(SQLWriter));
                    ThreadSQLWriter.IsBackground = true;
                    ThreadSQLWriter.Start();
                }
            }
        }
        /// <summary>
        /// Clears isRun and disconnects every Pos. This call does not stop the Sender and SQLWriter
        /// loops.
        /// </summary>
        public void StopPosList()
        {
            isRun = false;

            foreach( Pos c in Pos_engine.Instance.PosList )
            {
                c.Disconnect();
            }
        }

        /// <summary>
        /// Writes the whole engine, PosList included, to the configuration file through
        /// SaveConfigturation.
        /// </summary>
        public void SavePosList()
        {
            SaveConfigturation(this);
        }

        /// <summary>
        /// Removes the configured Pos entries whose Id equals id.
        /// </summary>
        public void RemovePos( long id )
        {
            for( int i = 0 ; i < PosList.Count ; i++ )
            {
                if( id == PosList[ i ].Id )
                    PosList.RemoveAt( i );
            }
        }

        /// <summary>
        /// Appends a new Pos built from the given settings. No check for an existing Id is made
        /// here.
        /// </summary>
        public void AddPos(int id, string name, LanPort lan, ComPort com, List<long> streamId, bool isComDevice,bool isUDPDevice, bool isTCPDevice, List<string> ignoredList, char newLinechar, string receiptsEndLine, string posType ,string highlight)
        {
            PosList.Add( new Pos( id, name, lan, com, streamId, isComDevice, isUDPDevice, isTCPDevice, ignoredList, newLinechar, receiptsEndLine, posType, highlight ) );
        }

        /// <summary>
        /// Database connection used by searches and by SQLWriter. It is created and connected in
        /// StartPosList. The playback and export paths query it only outside client mode; on a
        /// client they ask through PosQuestion instead.
        /// </summary>
        public PosDB pdb;


        // for search
        public DataSet Searching( string text )
        {
            // Runs the given SQL text on pdb and returns its DataSet. pdb must already exist, and
            // StartPosList ensures that on a server.
            return pdb.AskCommand( text );
        }

        /// <summary>
        /// Works like Searching but also passes a from/to range to PosDB. Playback calls it with
        /// from and to both set to the playback time, and the SQL text itself carries the real
        /// window.
        /// </summary>
        public DataSet SearchingByDate( string text, DateTime from, DateTime to )
        {
            return pdb.AskCommandByDate( text, from, to );
        }

        /// <summary>
        /// Synchronization
        /// </summary>

        public void PosTextSenderQueueAdd( PosTextStream ptsBlank)
        {
            // Queues one PosTextStream for Sender, recreating the queue if it is null. Sender
            // takes items in arrival order.
            if (PTSQUEUE == null)
                PTSQUEUE = new SynchronizedCollection<PosTextStream>();
            PTSQUEUE.Add(ptsBlank);
        }
        /// <summary>
        /// Endless background loop that handles at most one queued stream per pass and then sleeps
        /// 2 ms, so the queue drains at up to roughly 500 items a second.
        /// </summary>
        private void Sender()
        {
            while ( true)
            {
                if (PTSQUEUE == null)
                    PTSQUEUE = new SynchronizedCollection<PosTextStream>();
                if ( PTSQUEUE != null)
                    if ( PTSQUEUE.Count > 0)
                        {
                        try
                        {
                            // The collection synchronizes each single call. The lock keeps the
                            // read of PTSQUEUE[0] and its removal together as one step.
                            lock (mmm)
                            {
                                // A null head is discarded so that it cannot block the queue.
                                if (PTSQUEUE[0] == null) PTSQUEUE.RemoveAt(0);
                                else
                                {
                                    // Only items younger than 7000 ms are sent; older ones are
                                    // removed unsent. For example, an item stamped 8 s ago is
                                    // dropped, and one stamped 3 s ago is sent and then removed.
                                    if ((DateTime.Now - PTSQUEUE[0].Time).TotalMilliseconds < 7000)
                                    {
                                        Root.QuasarenServer.SendPosTextUpdate(PTSQUEUE[0]);
                                        PTSQUEUE.RemoveAt(0);
                                    }
                                    else
                                        PTSQUEUE.RemoveAt(0);
                                    
                                }

                            }
                                
                        } 
                        catch
                        {
                            // If sending throws, the head stays in place and is tried again on the
                            // next pass. The whole queue is cleared only when more than 1000 items
                            // have built up.
                            if (PTSQUEUE != null)
                                if (PTSQUEUE.Count > 1000)
                                    PTSQUEUE.Clear();
                        }
                        }
                System.Threading.Thread.Sleep( 2 );
            }
        }
        /// <summary>
        /// Saving configuration
        /// </summary>
        private static Pos_engine Load()
        {
            // The current configuration file, named pos, is tried first.
            Pos_engine res = LoadConfiguration();
            if( res == null )
            {
                // Falls back to the older XML file. Saving the result at once rewrites it under
                // the new name, and SaveConfigturation deletes the old file after a successful
                // save, so this migration runs only once.
                res = LoadOldConfiguration();
                if( res != null )
                {
                    SaveConfigturation ( res );
                }
            }
            // When neither file could be read, a default engine is created and saved, so later
            // starts load it from the new file.
            if (res == null)
            {
                res = new Pos_engine();
                SaveConfigturation(res);
            }

            return res;
        }

        /// <summary>
        /// Sends a question to devices without waiting for an answer; replies arrive later through
        /// UpdatePosPackage. Every exception is swallowed, including the one raised when no device
        /// matches.
        /// </summary>
        public void PosQuestion(PosQuestionPackage pqp)
        {
            try
            {
                // Without deviceIp, the package goes to every IQuasarenDevice. With deviceIp,
                // First calls SendPosCommand on each device whose IP matches until one returns
                // true; if none does, First throws and the catch ends the call.
                if (pqp.deviceIp == null)
                    Root.BaseQuasarenRoot.Devices.Devices.Where(x => x is IQuasarenDevice).ToList().ForEach(x => (x as IQuasarenDevice).SendPosCommand(pqp));
                else
                    Root.BaseQuasarenRoot.Devices.Devices.Where(x => x is IQuasarenDevice && ((x as IQuasarenDevice).Address.GetIP().ToString() == pqp.deviceIp)).ToList().First(x => (x as IQuasarenDevice).SendPosCommand(pqp));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Asks devices one at a time, passing 1000 as the wait, and returns the first answer that
        /// reports RecordingExists. Answers without a recording are skipped and the next device is
        /// asked. Returns null when no device has a recording or when any call throws.
        /// </summary>
        public PosAnswerPackage PosRequestAndWaitForPosAnswerPackage(PosQuestionPackage pqp)
        {
            try
            {
                foreach (var target in Root.BaseQuasarenRoot.Devices.Devices.Where(d => d is IQuasarenDevice).ToList())
                {
                    var device = (IQuasarenDevice)target;

                    // Without deviceIp every device is asked; with it, only devices whose IP text
                    // equals deviceIp are asked.
                    if (pqp.deviceIp == null)
                    {
                        var answer = device.SendPosRequest(pqp, 1000) as PosAnswerPackage;
                        if (answer != null)
                        {
                            if (answer.RecordingExists)
                            {
                                return answer;
                            }
                        }
                    }
                    else
                    {
                        if (device.Address.GetIP().ToString() == pqp.deviceIp)
                        {
                            PosAnswerPackage ans = device.SendPosRequest(pqp, 1000) as PosAnswerPackage;

                            if (ans != null)
                            {
                                if (ans.RecordingExists)
                                {
                                    return ans;
                                }
                            }
                        }
                    }
                }

                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Linear search by Id; an empty list gives false.
        /// </summary>
        public bool IsContainPosOnList( List<Pos> PList, long id )
        {
            foreach( Pos p in PList )
            {
                if( p.Id == id )
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Merges the POS list reported by the server at ip into Instance.PosList. Known ids are
        /// updated in place, unknown ones are added, and the result is saved.
        /// </summary>
        public void Research_pos( List<Pos> Pos_current, string ip )
        {
            List<long> to_remove = new List<long>();
            // On a client, entries that belong to this server but are missing from the incoming
            // list are removed first; entries of other servers are left alone. The ids are
            // collected before anything is removed, so the list is not changed while it is being
            // enumerated.
            if( Root.IsClientMode )
            {
                foreach( var p in Instance.PosList )
                {
                    if( !IsContainPosOnList( Pos_current, p.Id ) && p.ServerIp == ip )
                        to_remove.Add( p.Id );
                }
                foreach( long rem in to_remove )
                {
                    Instance.PosList.RemoveAll( e => e.Id == rem );
                }
            }
            foreach( var p in Pos_current )
            {
                // Entries are matched by Id alone, so an entry with the same Id from another
                // server is updated and takes this server's ip.
                Pos found = PosDevice.StaticTools.FindPosByPosId( Instance.PosList, p.Id );
                if( found != null )
                {
                    // Copying into the existing object keeps its identity, so anything already
                    // holding this Pos sees the new settings.
                    found.ServerIp = ip;
                    found.Id = p.Id;
                    found.QuasarenId = p.QuasarenId;

                    found.Id = p.Id;

                    found.Name = p.Name;

                    found.Lan._IpAddress = p.Lan._IpAddress;
                    found.Lan._Port = p.Lan._Port;
                    found.Com._BaudRate = p.Com._BaudRate;
                    found.Com._DataBits = p.Com._DataBits;
                    found.Com._Parity = p.Com._Parity;
                    found.Com._PortName = p.Com._PortName;
                    found.Com._StopBits = p.Com._StopBits;

                    // After these assignments, StreamId and IgnoredList reference the incoming
                    // object's lists rather than separate copies.
                    found.StreamId = new List<long>();
                    found.StreamId = p.StreamId;
                    found.IgnoredList = new List<string>();
                    found.IgnoredList = p.IgnoredList;

                    found.IsComDevice = p.IsComDevice;
                    found.IsUDPDevice = p.IsUDPDevice;
                    found.IsTCPDevice = p.IsTCPDevice;
                    found.ICamera = p.ICamera;
                    found.NewLineChar = p.NewLineChar;
                    found.ReceiptsEndLine = p.ReceiptsEndLine;
                    found.ReceiptsStartLine = p.ReceiptsStartLine;
                    found.PosType = p.PosType;
                    found.HighLihgt = p.HighLihgt;

                    found.NumberOkPlateText = p.NumberOkPlateText;
                    found.NumberOkPlateSelected = p.NumberOkPlateSelected;
                    found.NumberOkDirectionText = p.NumberOkDirectionText;
                    found.NumberOkDirectionSelected = p.NumberOkDirectionSelected;
                    found.NumberOkDescriptionText = p.NumberOkDescriptionText;
                    found.NumberOkDescriptionSelected = p.NumberOkDescriptionSelected;
                    found.NumberOkCountryText = p.NumberOkCountryText;
                    found.NumberOkCountrySelected = p.NumberOkCountrySelected;
                    found.NumberOkConfidenceText = p.NumberOkConfidenceText;
                    found.NumberOkConfidenceSelected = p.NumberOkConfidenceSelected;
                    found.NumberOkStatusText = p.NumberOkStatusText;
                    found.NumberOkStatusSelected = p.NumberOkStatusSelected;
                    found.NumberOkZoneText = p.NumberOkZoneText;
                    found.NumberOkZoneSelected = p.NumberOkZoneSelected;
                    found.NumberOkAccessText = p.NumberOkAccessText;
                    found.NumberOkAccessSelected = p.NumberOkAccessSelected;
                    found.NumberOkDateAndTimeText = p.NumberOkDateAndTimeText;
                    found.NumberOkDateAndTimeSelected = p.NumberOkDateAndTimeSelected;

                    // Only the two ANPR-2 setting objects, the text settings and the highlight
                    // settings, are replaced; other ANPR2_Settings members of found are kept.
                    found.ANPR2_Settings.OCRSettings = p.ANPR2_Settings.OCRSettings;
                    found.ANPR2_Settings.OCRHighlightSettings = p.ANPR2_Settings.OCRHighlightSettings;
                }
                else
                {
                    // New entries take this server's ip only on a client. The list receives the
                    // result of CopyPosObject rather than p itself.
                    if (Root.IsClientMode)
                        p.ServerIp = ip;
                    Instance.PosList.Add( PosDevice.StaticTools.CopyPosObject( p ) );
                }
            }
            // Saves after every merge, so the configuration file reflects the latest server lists.
            Instance.SavePosList();
        }

        /// <summary>
        /// Handles an answer package from the server at ip. It acts only when the current user
        /// group is Local, or Domain with Pos permission; otherwise the answer is ignored and no
        /// flag changes.
        /// </summary>
        public void UpdatePosPackage( object answer, string ip )
        {
            if (Root.BaseQuasarenRoot.UserManager != null)
                if (Root.BaseQuasarenRoot.UserManager.CurrentGroup != null)
                    if ((Root.BaseQuasarenRoot.UserManager.CurrentGroup.GroupType == GroupType.Local) || 
                        (Root.BaseQuasarenRoot.UserManager.CurrentGroup.GroupType == GroupType.Domain && 
                        Root.BaseQuasarenRoot.UserManager.CurrentGroup.Pos))
                    {
                        // A null answer records that the server did not respond; any non-null
                        // answer sets ResposeFromServerPresent.
                        PosAnswerPackage pas = (PosAnswerPackage)answer;

                        if (pas == null)
                        {
                            ResposeFromServerPresent = false;
                            return;
                        }
                        else
                            ResposeFromServerPresent = true;

                        //for GUI - client to list pos
                        if (pas.PosList != null && Root.IsClientMode)
                        {
                            // Refreshes the client's POS list and sets UpdatePosListOnClient so
                            // that pollers know the list changed.
                            Research_pos(pas.PosList, ip);
                            Instance.UpdatePosListOnClient = true;
                        }
                        //for GUI - client to point data
                        if (pas.Grid != null)
                        {
                            // There are three grid cases. Plain search results are merged into
                            // dtable_search. Discreet results replace dtable_search with a copy.
                            // Discreet playback results also replace it and set playbackClient,
                            // which the client branch of UpdateTextBufferPlayback waits for along
                            // with DatagridSearchingChanged. A non-discreet playback grid matches
                            // none of these cases and is ignored.
                            if (!pas.IsDiscreet && !pas.Playback)
                            {
                                handleSearchResult(pas, ip);
                            }
                            //aditional discreet messages
                            if (pas.Grid != null && pas.IsDiscreet && !pas.Playback)
                            {
                                // A copy of the grid is stored, so dtable_search does not share
                                // the package's DataSet.
                                Instance.dtable_search = new DataSet();
                                Instance.dtable_search = pas.Grid.Copy();
                                Instance.DatagridSearchingChanged = true;
                                Instance.IsDiscreet = true;
                                playbackClient = false;
                            }
                            if (pas.Grid != null && pas.IsDiscreet && pas.Playback)
                            {
                                // Same replacement as above, but it marks the data as the answer
                                // to a playback question.
                                Instance.dtable_search = new DataSet();
                                Instance.dtable_search = pas.Grid.Copy();
                                Instance.DatagridSearchingChanged = true;
                                Instance.IsDiscreet = true;
                                Instance.playbackClient = true;
                            }
                        }
                    }
        }


        /// <summary>
        /// Optional callback raised after a search result has been merged. It is excluded from the
        /// XML configuration.
        /// </summary>
        [XmlIgnore]
        public Action ReceivedSearchingResult { get; set; }
        
        /// <summary>
        /// Merges a search grid that has at least one table into the current result set; a grid
        /// with no tables changes nothing. When dtable_search is null the merge is skipped, but the
        /// flags are still set and the callback still runs.
        /// </summary>
        private void handleSearchResult(PosAnswerPackage pas, string ip)
        {
            if (pas.Grid.Tables.Count > 0)
            {
                Instance.dtable_search?.Merge(pas.Grid);
                Instance.IsDiscreet = false;
                playbackClient = false;
                Instance.DatagridSearchingChanged = true;

                ReceivedSearchingResult?.Invoke();
            }
        }

        /// <summary>
        /// Writes every row to the console with two tabs before each cell; null cells print as
        /// empty text.
        /// </summary>
        public static void WriteTableInOutput( DataTable dt )
        {
            Console.WriteLine();

            for( int i = 0 ; i < dt.Rows.Count ; i++ )
            {
                for( int j = 0 ; j < dt.Columns.Count ; j++ )
                {
                    Console.Write( "\t\t" + dt.Rows[ i ].ItemArray[ j ]?.ToString());
                }
                Console.WriteLine();
            }
        }

        /// <summary>
        /// Returns the live list object, not a copy.
        /// </summary>
        public object GetPosList()
        {
            return PosList;
        }

        /// <summary>
        /// Reads the configuration from its older file name in the configuration directory. Load
        /// treats a null result as no file.
        /// </summary>
        public static Pos_engine LoadOldConfiguration()
        {
            string path = System.IO.Path.Combine( Static.Paths.ConfigurationDirectory, "Quasaren.Pos.Pos_engine.xml" );
            Pos_engine res;
            Storage.Load<Pos_engine>(path, out res);
            return res;
        }

        /// <summary>
        /// Reads the current configuration file, named pos, from the configuration directory. Load
        /// treats a null result as missing.
        /// </summary>
        public static Pos_engine LoadConfiguration()
        {
            string path = System.IO.Path.Combine(Static.Paths.ConfigurationDirectory, "pos");
            Pos_engine res;
            Storage.Load<Pos_engine>(path, out res);
            return res;
        }
        /// <summary>
        /// Saves pos to the current file using Storage's XML method. Only when that save reports
        /// success does it delete the old-format file, so Load will not migrate it again.
        /// </summary>
        public static void SaveConfigturation(Pos_engine pos)
        {
            string path = System.IO.Path.Combine(Static.Paths.ConfigurationDirectory, "pos");
            if (Storage.Save(path, pos, Seldelor.Utilities.Serializers.SerializationMethod.XML))
            {
                string patholdfile = System.IO.Path.Combine(Static.Paths.ConfigurationDirectory, "Quasaren.Pos.Pos_engine.xml");
                if (File.Exists(patholdfile))
                    File.Delete(patholdfile);
            }
        }

        /// <summary>
        /// Shared serializer field that every Save_posAdd call replaces.
        /// </summary>
        private static XmlSerializer ser;
        /// <summary>
        /// Opens filename in append mode, writes one XML document for ob, then writes a line
        /// holding '&lt;separator/&gt;'. GetReceiptsFromFile splits records on that marker and
        /// reads each one back as a List&lt;Receipt_line_and_date&gt;.
        /// </summary>
        public static void Save_posAdd<T>(string filename, T ob)
        {
            TextWriter writer;
            writer = new StreamWriter(filename, true);
            ser = new XmlSerializer(typeof(T));
            ser.Serialize(writer, ob);
            writer.WriteLine("<separator/>");
            writer.Close();
        }

        /// <summary>
        /// Reads records written by Save_posAdd. Every receipt whose first line is after from,
        /// whose last line is before to, and which contains key_word is added to list. A file that
        /// cannot be opened ends the call quietly.
        /// </summary>
        public void GetReceiptsFromFile(string filename, string key_word, DateTime from, DateTime to)
        {
            TextReader textReader;
            try
            {
                textReader = new StreamReader(filename);
            }
            catch
            {
                return;
            }

            StringBuilder sb = new StringBuilder();
            string text = textReader.ReadLine();
            // Reading stops at end of file or at the first empty line, so an empty line inside the
            // file also ends the scan.
            while (!string.IsNullOrEmpty(text))
            {
                if (text.IndexOf("<separator/>") > -1)
                {
                    // The text before the marker completes the current record. Lines of a record
                    // are joined without line breaks.
                    sb.AppendLine(text.Substring(0, text.IndexOf("<separator/>")));
                    //parse data
                    StringReader sr = new StringReader(sb.ToString());
                    List<Receipt_line_and_date> rr = ToRec(sr);
                    // Both time bounds are strict, so a receipt whose first line is exactly at
                    // from is skipped. A record that fails to parse comes back as null and is
                    // skipped.
                    if (rr != null && rr.Count > 0 && rr[0].Date > from && rr[rr.Count-1].Date < to && key_word_present(key_word, rr) > -1)
                    {
                        Receipt r = new Receipt(rr);
                        // Finder stores the index of the first line that contains key_word. For
                        // example, it is 2 when the third line is the first match.
                        r.Finder = key_word_present(key_word, rr);
                        list.Add(r);
                    }
                    // A new builder starts the next record after each separator.
                    sb = new StringBuilder();
                }
                else
                {
                    sb.Append(text);
                }
                text = textReader.ReadLine();
            }

            textReader.Close();
        }

        private int key_word_present(string key, List<Receipt_line_and_date> ld)
        {
            for(int i = 0; i < ld.Count; i++)
            {
                if (ld[i].Line.Contains(key))
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Deserializes one record. Malformed XML returns null instead of throwing.
        /// </summary>
        private List<Receipt_line_and_date> ToRec(StringReader sb)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(List<Receipt_line_and_date>));
            List<Receipt_line_and_date> ss = null;
            try
            {
                ss = serializer.Deserialize(sb) as List<Receipt_line_and_date>;
            }
            catch(Exception)
            {
            }
            return ss;
        }

        /// <summary>
        /// Per-POS playback caches, one Buffer per PosId. UpdateTextBufferPlayback fills them and
        /// GetPosTextFromDB reads them.
        /// </summary>
        [NonSerializedAttribute]
        private List<Buffer> bufList = new List<Buffer>();
        /// <summary>
        /// Lock for receipt numbering and for starting the playback thread.
        /// </summary>
        [NonSerializedAttribute]
        public object o = new object();
        /// <summary>
        /// Lock held by Sender while it reads and removes the head of PTSQUEUE.
        /// </summary>
        [NonSerializedAttribute]
        public object mmm = new object();
        /// <summary>
        /// Lock held by SQLWriter while it executes and removes the head of SQLBuffer.
        /// </summary>
        [NonSerializedAttribute]
        public object nnn = new object();
        /// <summary>
        /// Last receipt id handed out. StartPosList seeds it from the database, and only
        /// GetDBReceiptIndex increases it.
        /// </summary>
        public int db_receipt_last_index = 0;
        /// <summary>
        /// Latest search or playback result from a server answer. UpdatePosPackage replaces it or
        /// merges into it.
        /// </summary>
        public DataSet dtable_search = null;
        /// <summary>
        /// Set whenever dtable_search changes. The client playback and export code clear it, send a
        /// question, and then poll it.
        /// </summary>
        public bool DatagridSearchingChanged = false;
        public bool UpdatePosListOnClient = false;
        /// <summary>
        /// True when dtable_search holds a discreet answer rather than merged search results.
        /// </summary>
        public bool IsDiscreet = false;
        /// <summary>
        /// True only when the last discreet answer was a playback answer. UpdateTextBufferPlayback
        /// resets it after each refill.
        /// </summary>
        [NonSerializedAttribute]
        public bool playbackClient = false;
        /// <summary>
        /// False after a null answer and true after any other. It is updated only for users allowed
        /// to see POS data.
        /// </summary>
        public bool ResposeFromServerPresent = false;
        /// <summary>
        /// Hands out receipt ids one at a time under lock o. With db_receipt_last_index at 41, the
        /// call stores 42 and returns it, so concurrent parsers never receive the same id.
        /// </summary>
        public int GetDBReceiptIndex()
        {
            lock (o)
            {
                db_receipt_last_index++;
                return db_receipt_last_index;
            }
        }

        // filter events from client
        public void UpdatePosTextStream(object o, string IpAddress)
        {
            // Turns one POS line received on the client into coloured lines on the matching camera
            // view. It finds the camera for the stream and server address, and it finds the Pos by
            // stream id. The type-specific parser, or CheckColorCondition, then picks the colour
            // and fires conditions, and finally the formatted lines are added to the camera.
            PosTextStream posTextStream = (PosTextStream)o;
            int i = posTextStream.StreamId;
            ICamera ICam = CameraAndPos.FindaLocalCam(i, IpAddress);
            Pos refPos = null;
            refPos = PosDevice.StaticTools.FindPosByStreamId(posTextStream.StreamId);
            // Yellow is the colour for lines with no known Pos or no matching rule. The typed
            // parsers set refPos.color to Red when a highlight rule matches.
            Color lineColor = Color.Yellow;
            if (refPos != null)
            {
                // Each typed parser starts by resetting refPos.color to Yellow, so a red left by
                // an earlier line does not carry over to this one.
                if (refPos.PosType == refPos.videoAnalyticsName)
                {
                    refPos.color = Color.Yellow;
                    VideoAnalyticsParser(posTextStream.Line, false, refPos);
                    lineColor = refPos.color;
                }
                else if (refPos.PosType == "THERMAL")
                {
                    refPos.color = Color.Yellow;
                    ThermalParser2(posTextStream.Line, false, refPos);
                    lineColor = refPos.color;
                }
                else if (refPos.PosType == "NUMBER-OK" || 
                    refPos.PosType == "ANPR-2")  
                {
                    refPos.color = Color.Yellow;
                    ANPRParser_ForClient(posTextStream.Line, refPos);
                    lineColor = refPos.color;
                }
                else
                { 
                    // Default and POSNET sources use the rule checks in CheckColorCondition, which
                    // also fires conditions.
                    lineColor = CheckColorCondition(posTextStream.Line, refPos);
                }
            }

            List<string> data = new List<string>();
            // Lines are shown only when both a camera and a Pos were found. Without a camera, the
            // colouring and condition work above still happens, but nothing is displayed.
            if (ICam != null)
            {
                if (refPos != null)
                {
                    // Text for Default and POSNET sources both goes through PosnetFrameParser.
                    if (refPos.PosType == "Default" || 
                        refPos.PosType == "POSNET")
                        ((IPos)ICam).AddPosLine(new PosListView(Posnet.PosnetFrameParser(posTextStream.Line), lineColor));
                    else if (refPos.PosType == "THERMAL")
                    {
                        // The thermal text is rebuilt by a second parse without a Pos, which works
                        // on a fresh Pos and leaves refPos unchanged. Each newline-separated piece
                        // becomes its own line in the same colour.
                        data = ThermalParser2(posTextStream.Line, false).Split('\n').ToList();
                        foreach (string r in data)
                        {
                            ((IPos)ICam).AddPosLine(new PosListView(r, lineColor));
                        }
                    }
                    else if (refPos.PosType == "NUMBER-OK" || 
                        refPos.PosType == "ANPR-2") 
                    {
                        // ANPR text is split on newlines so that each piece becomes its own view
                        // line.
                        data = ANPRParser_ForClient(posTextStream.Line, refPos).Split('\n').ToList();
                        foreach (string r in data)
                        {
                            ((IPos)ICam).AddPosLine(new PosListView(r, lineColor));
                        }
                    }
                    else if (refPos.PosType == refPos.videoAnalyticsName)
                    {
                        // Video analytics give one display line per packet in the JSON message.
                        data = VideoAnalyticsParser(posTextStream.Line, false, refPos);

                        foreach (string r in data)
                        {
                            ((IPos)ICam).AddPosLine(new PosListView(r, lineColor));
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Chooses the display colour for a Default or POSNET line, after firing conditions through
        /// CheckEventsCondition. A Default source whose rule is longer than one character gives Red
        /// when the line matches the rule and Yellow otherwise. A POSNET source compares the frame
        /// type and its tab-separated fields with the rule group that ColorsChoiceParserMethod
        /// selects. Every other case returns Yellow.
        /// </summary>
        private Color CheckColorCondition(string message, Pos owner)
        {
            if (message != null)
            {
                CheckEventsCondition(message, owner);

                // A rule of length 0 or 1 is treated as unset, and the line then falls through to
                // Yellow.
                if (owner.colorEventRule != null && owner.colorEventRule.Length > 1 && owner.PosType == "Default")
                {
                    if (PosDevice.StaticTools.IsSourcMatchTextCondition(message, owner.colorEventRule))
                    {
                        return Color.Red;
                    }
                    return Color.Yellow;
                }

                //for posnet and client
                if (owner.PosType == "POSNET")
                {
                    if (owner.ColorsChoiceParserMethod == 1)
                    {
                        // POSNET receipt lines are tab-separated. Field 1 is compared with
                        // ColorsPLU and field 3 with ColorsNazwaTowaru; fields 5 and 6 are
                        // compared with ColorsCena and ColorsWartosc after ConvertToGrosz. Method
                        // 1 matches reversal lines when ColorsStornowanie is set and normal
                        // receipt lines when it is not.
                        string[] stringSeparator = message.Split('\t');
                        if (Posnet.GetFrameType(message) == Posnet.PosnetFrameType.ReceiptReversal &&
                            owner.ColorsStornowanie == true &&
                            PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(stringSeparator[1], owner.ColorsPLU) &&
                            PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(PosDevice.StaticTools.ConvertToGrosz(stringSeparator[5]), owner.ColorsCena) &&
                            PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(PosDevice.StaticTools.ConvertToGrosz(stringSeparator[6]), owner.ColorsWartosc) &&
                            PosDevice.StaticTools.IsSourcMatchTextCondition(stringSeparator[3], owner.ColorsNazwaTowaru) &&
                            owner.ColorsChoiceParserMethod == 1)
                        {
                            return Color.Red;
                        }
                        else if (Posnet.GetFrameType(message) == Posnet.PosnetFrameType.ReceiptNormal &&
                            owner.ColorsStornowanie == false &&
                            PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(stringSeparator[1], owner.ColorsPLU) &&
                            PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(PosDevice.StaticTools.ConvertToGrosz(stringSeparator[5]), owner.ColorsCena) &&
                            PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(PosDevice.StaticTools.ConvertToGrosz(stringSeparator[6]), owner.ColorsWartosc) &&
                            PosDevice.StaticTools.IsSourcMatchTextCondition(stringSeparator[3], owner.ColorsNazwaTowaru) &&
                            owner.ColorsChoiceParserMethod == 1)
                        {
                            return Color.Red;
                        }
                    }
                    // Methods 2 to 5 each select a family of frame types, most of them with a flag
                    // per type. Method 2 covers CashierLogin and CashierLogout, method 3 covers
                    // Payment and CashOut, method 4 covers any Drawer frame, and method 5 covers
                    // PackageComplete, PackageCancelation and StartPacking. Only one branch of
                    // this else-if chain can run for a line.
                    if (Posnet.GetFrameType(message) == Posnet.PosnetFrameType.CashierLogin &&
                        owner.ColorsLogowanie == true &&
                        owner.ColorsChoiceParserMethod == 2)
                    {
                        return Color.Red;
                    }
                    else if (Posnet.GetFrameType(message) == Posnet.PosnetFrameType.CashierLogout &&
                        owner.ColorsWylogowanie == true &&
                        owner.ColorsChoiceParserMethod == 2)
                    {
                        return Color.Red;
                    }
                    else if (Posnet.GetFrameType(message) == Posnet.PosnetFrameType.Payment &&
                        owner.ColorsWplata == true &&
                        owner.ColorsChoiceParserMethod == 3)
                    {
                        return Color.Red;
                    }
                    else if (Posnet.GetFrameType(message) == Posnet.PosnetFrameType.CashOut &&
                        owner.ColorsWyplata == true &&
                        owner.ColorsChoiceParserMethod == 3)
                    {
                        return Color.Red;
                    }
                    else if (Posnet.GetFrameType(message) == Posnet.PosnetFrameType.Drawer &&
                        owner.ColorsChoiceParserMethod == 4)
                    {
                        return Color.Red;
                    }
                    else if (Posnet.GetFrameType(message) == Posnet.PosnetFrameType.PackageComplete &&
                        owner.ColorsZakonczone == true &&
                        owner.ColorsChoiceParserMethod == 5)
                    {
                        return Color.Red;
                    }
                    else if (Posnet.GetFrameType(message) == Posnet.PosnetFrameType.PackageCancelation &&
                        owner.ColorsAnulowane == true &&
                        owner.ColorsChoiceParserMethod == 5)
                    {
                        return Color.Red;
                    }
                    //rabat
                    else if (Posnet.GetFrameType(message) == Posnet.PosnetFrameType.DiscountOrCoating1 ||
                        Posnet.GetFrameType(message) == Posnet.PosnetFrameType.DiscountOrCoating2)
                        {
                        // Discount frames need field 3 to equal "1" and field 5, after
                        // ConvertToGrosz, to match ColorsRabat. ColorsRabatTyp 0 accepts any field
                        // 4, type 1 needs "1" and type 2 needs "0". A discount frame that matches
                        // none of these returns Yellow, because the StartPacking test is a later
                        // else.
                        string[] stringSeparator = message.Split('\t');
                        
                          if ( stringSeparator[3] == "1" &&
                            PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(PosDevice.StaticTools.ConvertToGrosz(stringSeparator[5]), owner.ColorsRabat) &&
                            owner.ColorsRabatTyp == 0 &&
                            owner.ColorsChoiceParserMethod == 6)
                        {
                            return Color.Red;
                        }
                          else if (stringSeparator[3] == "1" &&
                            PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(PosDevice.StaticTools.ConvertToGrosz(stringSeparator[5]), owner.ColorsRabat) &&
                            stringSeparator[4] == "1" &&
                            owner.ColorsRabatTyp == 1 &&
                            owner.ColorsChoiceParserMethod == 6)
                        {
                            return Color.Red;
                        }
                        else if (stringSeparator[3] == "1" &&
                            PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(PosDevice.StaticTools.ConvertToGrosz(stringSeparator[5]), owner.ColorsRabat) &&
                            stringSeparator[4] == "0" &&
                            owner.ColorsRabatTyp == 2 &&
                            owner.ColorsChoiceParserMethod == 6)
                        {
                            return Color.Red;
                        }

                    }
                    else if (Posnet.GetFrameType(message) == Posnet.PosnetFrameType.StartPacking && 
                        owner.ColorsChoiceParserMethod == 5 &&
                        owner.ColorsRozpoczecie)
                     {
                          return Color.Red;
                     }
                }
            }
            return Color.Yellow;
        }


        /// <summary>
        /// Fires the Pos's conditions for one line. For Default sources, each condition with a rule
        /// longer than one character is switched on when the line matches and set Off when it does
        /// not. For POSNET sources, the same rule groups as in CheckColorCondition are tested
        /// against each condition's Events fields, and matching conditions are triggered;
        /// conditions that do not match are left as they are.
        /// </summary>
        private void CheckEventsCondition(string message, Pos owner)
        {
            if (message != null)
            {
                foreach (Condition cond in owner.LCondition)
                {
                    if (owner.PosType == "Default")
                    {
                        if (cond.triggerEventRule != null && cond.triggerEventRule.Length > 1) // we must have data
                        {
                            if (PosDevice.StaticTools.IsSourcMatchTextCondition(message, cond.triggerEventRule) && cond.triggerEventRule.Length > 0)
                            {
                                owner.TriggerOn(cond);
                            }
                            else
                            {
                                cond.IsOn = InputOutputState.Off;
                            }
                        }
                    }

                    //for posnet and clients
                    else if (owner.PosType == "POSNET")
                    {
                        // Method 1 runs the receipt-line tests and then still reaches the chain
                        // below, whose tests all need other methods, so each condition gets at
                        // most one TriggerOn per line.
                        if (cond.EventsChoiceParserMethod == 1)
                        {
                            string [] stringSeparator = message.Split('\t');
                            if (Posnet.GetFrameType(message) == Posnet.PosnetFrameType.ReceiptReversal && 
                                cond.EventsStornowanie == true &&
                                PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(stringSeparator[1], cond.EventsPLU) &&
                                PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(PosDevice.StaticTools.ConvertToGrosz(stringSeparator[5]), cond.EventsCena ) &&
                                PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(PosDevice.StaticTools.ConvertToGrosz(stringSeparator[6]), cond.EventsWartosc) &&
                                PosDevice.StaticTools.IsSourcMatchTextCondition(stringSeparator[3], cond.EventsNazwaTowaru) &&
                                cond.EventsChoiceParserMethod == 1
                                )
                            {
                                owner.TriggerOn(cond);
                            } else if (Posnet.GetFrameType(message) == Posnet.PosnetFrameType.ReceiptNormal &&
                            cond.EventsStornowanie == false &&
                            PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(stringSeparator[1], cond.EventsPLU) &&
                            PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(PosDevice.StaticTools.ConvertToGrosz(stringSeparator[5]), cond.EventsCena) &&
                            PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(PosDevice.StaticTools.ConvertToGrosz(stringSeparator[6]), cond.EventsWartosc) &&
                            PosDevice.StaticTools.IsSourcMatchTextCondition(stringSeparator[3], cond.EventsNazwaTowaru) &&
                            cond.EventsChoiceParserMethod == 1
                            )
                            {
                                owner.TriggerOn(cond);
                            }
                        }
                        if (Posnet.GetFrameType(message) == Posnet.PosnetFrameType.CashierLogin &&
                            cond.EventsLogowanie == true &&
                            cond.EventsChoiceParserMethod == 2)
                        {
                            owner.TriggerOn(cond);
                        }
                        else if (Posnet.GetFrameType(message) == Posnet.PosnetFrameType.CashierLogout &&
                            cond.EventsWylogowanie == true &&
                            cond.EventsChoiceParserMethod == 2)
                        {
                            owner.TriggerOn(cond);
                        }
                        else if (Posnet.GetFrameType(message) == Posnet.PosnetFrameType.Payment &&
                            cond.EventsWplata == true &&
                            cond.EventsChoiceParserMethod == 3)
                        {
                            owner.TriggerOn(cond);
                        }
                        else if (Posnet.GetFrameType(message) == Posnet.PosnetFrameType.CashOut &&
                            cond.EventsWyplata == true &&
                            cond.EventsChoiceParserMethod == 3)
                        {
                            owner.TriggerOn(cond);
                        }
                        else if (Posnet.GetFrameType(message) == Posnet.PosnetFrameType.Drawer &&
                            cond.EventsChoiceParserMethod == 4)
                        {
                            owner.TriggerOn(cond);
                        }
                        else if (Posnet.GetFrameType(message) == Posnet.PosnetFrameType.PackageComplete &&
                            cond.EventsZakonczone == true &&
                            cond.EventsChoiceParserMethod == 5)
                        {
                            owner.TriggerOn(cond);
                        }
                        else if (Posnet.GetFrameType(message) == Posnet.PosnetFrameType.PackageCancelation &&
                            cond.EventsAnulowane == true &&
                            cond.EventsChoiceParserMethod == 5)
                        {
                            owner.TriggerOn(cond);
                        }
                        else if (Posnet.GetFrameType(message) == Posnet.PosnetFrameType.DiscountOrCoating1 ||
                        Posnet.GetFrameType(message) == Posnet.PosnetFrameType.DiscountOrCoating2)
                        {
                            // Field 3 must equal "1". EventsRabatTyp 0 accepts either value of
                            // field 4, type 1 needs "1" and type 2 needs "0", as in the colour
                            // rules.
                            string[] stringSeparator = message.Split('\t');
                            if (stringSeparator[3] == "1" &&
                                PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(PosDevice.StaticTools.ConvertToGrosz(stringSeparator[5]), cond.EventsRabat)&&
                                cond.EventsRabatTyp == 0 &&
                                cond.EventsChoiceParserMethod == 6)
                            {
                                owner.TriggerOn(cond);
                            }
                            else if (stringSeparator[3] == "1" &&
                                PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(PosDevice.StaticTools.ConvertToGrosz(stringSeparator[5]), cond.EventsRabat) &&
                                stringSeparator[4] == "1" &&
                                cond.EventsRabatTyp == 1 &&
                                cond.EventsChoiceParserMethod == 6)
                            {
                                owner.TriggerOn(cond);
                            }
                            else if (stringSeparator[3] == "1" &&
                                PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(PosDevice.StaticTools.ConvertToGrosz(stringSeparator[5]), cond.EventsRabat) &&
                                stringSeparator[4] == "0" &&
                                cond.EventsRabatTyp == 2 &&
                                cond.EventsChoiceParserMethod == 6)
                            {
                                owner.TriggerOn(cond);
                            }
                        }

                        else if (Posnet.GetFrameType(message) == Posnet.PosnetFrameType.StartPacking &&
                            cond.EventsChoiceParserMethod == 5 &&
                            cond.EventsRozpoczecie)
                        {
                            owner.TriggerOn(cond);
                        }
                    }

                }
            }
        }


        //Generat the ANPR frame
        public static String ANPRParser_ForSerwer(string message, Pos pos, int channel)
        {
            // Server-side entry. Parsing also writes the plate read to the database with the
            // camera channel, colours the Pos and fires its conditions.
            return ANPRMessageParser(message, pos, channel, true);
        }

        /// <summary>
        /// Client-side entry. When a Pos is given, its colour and conditions are updated, but
        /// nothing is written to the database.
        /// </summary>
        public static String ANPRParser_ForClient( string message, Pos pos = null)
        {
            return ANPRMessageParser(message, pos);
        }

        /// <summary>
        /// Playback and export parse without a Pos, so they produce only the generic text and never
        /// change colours or fire conditions.
        /// </summary>
        public static String ANPRParser_ForPlayback(string message)
        {
            return ANPRMessageParser(message);
        }

        public static String ANPRParser_ForExport(string message)
        {
            return ANPRMessageParser(message);
        }

        /// <summary>
        /// Builds the display text for one ANPR message. When a Pos is given, it also sets the
        /// Pos's OSD colour and fires plate conditions. A message with an empty plate yields an
        /// empty string and has no side effects.
        /// </summary>
        private static string ANPRMessageParser(string message, Pos pos = null, int channel = -1, bool WriteToBase = false)
        {
            ANPR_message anprMessage = new ANPR_message(message, channel);
            if (string.IsNullOrEmpty(anprMessage.plate))
                return "";

            int receiptIndex = 0;
            try
            {
                // The database write, the colouring and the event firing share one try, so a
                // failure in any of them is swallowed and the text is still built.
                if (WriteToBase)
                    receiptIndex = ANPR_DB.WriteToDB(pos, anprMessage, receiptIndex);
                if (pos != null)
                {
                    // ANPR-2 sources use ANPR_OSD with their highlight settings; every other type
                    // uses the NumberOK_OSDColor rules.
                    if (pos.PosType == "ANPR-2")
                        pos.color = ANPR_OSD.OSDColor(anprMessage, pos.ANPR2_Settings.OCRHighlightSettings);
                    else
                        NumberOK_OSDColor(pos, anprMessage);
                    PlateEvent(pos, anprMessage);
                }
            }
            catch (Exception)
            {
            }

            // The state text is used by all three layouts below; the accessor text is used only by
            // the generic layout.
            string state = ANPR_Texts.NumberOKFrameType(anprMessage.FrameType);
            string accessor = ANPR_Texts.NumberOKAccessorToTranslateString(anprMessage.Accessor);
            // A known Pos gets its configured layout. Without a Pos, a fixed layout of state,
            // plate, accessor, direction and note is used.
            if (pos != null)
            {
                if (pos.PosType == "ANPR-2")
                    return ANPR_OSD.TextBuilder(anprMessage, pos.ANPR2_Settings.OCRSettings, state);
                else
                    return OKPlate_BuildTextToShow(anprMessage, pos, state);
            }
            return state + Static.StaticTexts.text_plate + ": " + anprMessage.plate + " " + accessor + "  " +
                Static.StaticTexts.text_direction + " " + anprMessage.CarDirection + " " +
                Static.StaticTexts.text_note + " " + anprMessage.EtalonDescription;
        }

        /// <summary>
        /// Triggers every condition of pos that matches the plate read. Access is compared only
        /// when the Pos's own colour access value is not USA, and direction only when its colour
        /// direction is not NotSpecified. An empty plate or country pattern accepts any value, and
        /// frame type All accepts any frame.
        /// </summary>
        private static void PlateEvent(Pos pos, ANPR_message aNPRData)
        {
            bool checkedAccessForUsa = true;
            if (pos.NumberOkColorsAccessValue == NumberOkAccessor.USA)
                checkedAccessForUsa = false;

            bool checkedDirectionForUsa = true;
            if (pos.NumberOkColorsDirectionValue == NumberOkDirection.NotSpecified)
                checkedDirectionForUsa = false;

            foreach (Condition cond in pos.LCondition)
            {
                if ((!checkedAccessForUsa || cond.NumberOkEventsAccessValue == aNPRData.Accessor) &&
                    (!checkedDirectionForUsa || cond.NumberOkEventsDirectionValue == aNPRData.nod))
                    if (PosDevice.StaticTools.IsSourcMatchTextCondition(aNPRData.plate, cond.NumberOkEventsPlateValue) ||
                        cond.NumberOkEventsPlateValue.Length == 0)
                        if (PosDevice.StaticTools.IsSourcMatchTextCondition(aNPRData.country, cond.NumberOkEventsCountryValue) ||
                            cond.NumberOkEventsCountryValue.Length == 0)
                            if (cond.NumberOkEventsFrameType == NumberOkFrameType.All ||
                                cond.NumberOkEventsFrameType == aNPRData.FrameType)
                                pos.TriggerOn(cond);
            }
        }
  
/// <summary>
///  for printing
/// </summary>
/// <param name="message"></param>
/// <param name="WriteToBase"></param>
/// <param name="pos"></param>
/// <returns></returns>
        public static string ThermalParser2(String message, bool WriteToBase = false, Pos pos = null)
        {
            // Parses one thermal-printer frame into readable text and keeps a running transaction
            // on pos. Sale lines, discounts and payments build up in pos.thermal_transaction until
            // an end frame writes them out. Null characters and line feeds are removed first, and
            // a line without the prefix tested below is returned in this cleaned form.
            message = message.Replace( "\0", "" );
            message = message.Replace("\n", "");
            // Without a Pos, a new one is used, so playback and export calls keep no state between
            // lines and never write into a shared transaction.
            if (pos == null ) pos = new Pos();
            string ret = message;
            if (pos.receipt == null) pos.receipt = new List<Receipt_line_and_date>();
            if (pos.thermal_transaction == null)
                pos.thermal_transaction = new ThermalTransaction(pos.thermal_kasa, pos.thermal_kasjer);

            // conditionMes is the text that is returned. It starts as the cleaned line and is
            // rebuilt only for recognised frames.
            string conditionMes = ret;

            List<string> newl = new List<string>();
            List<string> newr = new List<string>();
            string idfrom = "";
            string data = "";
            string searchID = "";
            int i = 0;

            try
            {
                // Recognised frames start with character code 27 followed by 'P'.
                if (message != null && message.Length > 2 && message[0] == 27 && message[1] == 'P')
                {
                    conditionMes = "";
                    message = message.Remove(0, 2);
                    // After those two characters are dropped, the two characters before the final
                    // one are also removed. For a body ending in 'abc', 'ab' is removed and 'c'
                    // stays.
                    message = message.Remove(message.Length - 3, 2);
                    if (message.Length > 2)
                    {
                        i = 0;
                        // Characters up to the first '#' or '$' are the semicolon-separated
                        // parameters (newl). The two characters starting there, such as "$l", are
                        // the frame id (searchID), and everything after them is the data.
                        while (!(message[i] == '#' || message[i] == '$'))
                        {
                            idfrom += message[i];
                            i++;
                        }
                    }
                    message = message.Remove(0, i);
                    searchID = message[0] + "";
                    searchID = searchID + message[1];
                    message = message.Remove(0, 2);

                    i = 0;
                    while (i < message.Length)
                    {
                        data += message[i];
                        i++;
                    }
                    // newr splits the data on '/' and newr_spec splits it on carriage returns. The
                    // last '/' piece is cut at its last carriage return, or dropped if it has
                    // none, and commas become dots in both lists. For example, data
                    // "Milk\r2\rA/3,50/7,00/" with parameters "1;0" gives newr [Milk\r2\rA, 3.50,
                    // 7.00] and newl [1, 0].
                    newr = data.Split('/').ToList();
                    if (newr.Count > 0)
                    {
                        if (newr[newr.Count - 1].Contains('\r'))
                            newr[newr.Count - 1] = newr[newr.Count - 1].Remove(newr[newr.Count - 1].LastIndexOf('\r'));
                        else
                            newr.RemoveAt(newr.Count - 1);
                    }
                    List<string> newr_spec = new List<string>();
                    newr_spec = data.Split('\r').ToList();

                    newl = idfrom.Split(';').ToList();

                    for (i = 0; i < newr.Count; i++)
                    {
                        newr[i] = newr[i].Replace(",", ".");
                    }
                    for (i = 0; i < newr_spec.Count; i++)
                    {
                        newr_spec[i] = newr_spec[i].Replace(",", ".");
                    }

                    // Every frame except #i, #d, #p and #q is added as a raw line to pos.receipt.
                    // SaveThermalRaw_line_to_DB writes those lines and empties the list at the end
                    // of a transaction.
                    if (searchID != "#i" && searchID != "#d" && searchID != "#p" && searchID != "#q")
                        pos.receipt.Add(new Receipt_line_and_date(ret));

                    // $h starts a new transaction. When a second parameter exists and is not "0",
                    // the system number is taken from the first data field.
                    if (searchID == "$h")
                    {
                        if (pos.receipt == null)
                            pos.receipt = new List<Receipt_line_and_date>();
                        pos.thermal_transaction = new ThermalTransaction(pos.thermal_kasa, pos.thermal_kasjer);
                        conditionMes = " \n\t" + Static.StaticTexts.text_StartOfTransaction + "\t";
                        if (newl.Count > 1)
                            if (newl[1] != "0")
                            {
                                pos.thermal_transaction.nr_sys = newr_spec[0];
                                conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_PosSystemNumber + "  " + newr_spec[0];
                            }

                    }
                    // $l is one sale line, and a parameter 0 of "0" marks it as storno. Splitting
                    // the first '/' piece by carriage returns gives the name, the quantity and a
                    // third field. When that third field is "P", parameters 6, 7, 10 and 11 add a
                    // deposit label in place of the field itself. newr[1] is the price and newr[2]
                    // the value.
                    if (searchID == "$l")
                    {
                        ThermalSaleLine ksl = new ThermalSaleLine();

                        if (newl[0] == "0")
                        {
                            conditionMes = conditionMes + "\t" + Static.StaticTexts.text_PosGridSaleReversal + ":\n\t";
                            ksl.storno = true;
                        }
                        else
                        {
                            conditionMes = conditionMes + "\t" + Static.StaticTexts.text_PosGridSaleSale + ":\n\t";
                            ksl.storno = false;
                        }


                        if (newr[0].Split('\r').ToList()[2] == "P" && newl[0] == "6")
                        {
                            conditionMes = conditionMes + "\t" + Static.StaticTexts.text_DepositTaken + ":\n\t";
                        }
                        if (newr[0].Split('\r').ToList()[2] == "P" && newl[0] == "7")
                        {
                            conditionMes = conditionMes + "\t" + Static.StaticTexts.text_CancellationDepositTaken + ":\n\t";
                        }
                        if (newr[0].Split('\r').ToList()[2] == "P" && newl[0] == "10")
                        {
                            conditionMes = conditionMes + "\t" + Static.StaticTexts.text_DepositIssued + ":\n\t";
                        }
                        if (newr[0].Split('\r').ToList()[2] == "P" && newl[0] == "11")
                        {
                            conditionMes = conditionMes + "\t" + Static.StaticTexts.text_CancellationDepositIssued + ":\n\t";
                        }
                        // In the Milk example, this appends "\tMilk 2 x3.50 7.00A" after the sale
                        // label. It stores name Milk, quantity 2, towar_ptu A, price 3.50 and
                        // value 7.00.
                        conditionMes = conditionMes + "\t" + newr[0].Split('\r').ToList()[0];
                        conditionMes = conditionMes + " " + newr[0].Split('\r').ToList()[1];
                        if (newr.Count > 1)
                            conditionMes = conditionMes + " x" + newr[1];
                        if (newr.Count > 2 && newr[0].Split('\r').ToList()[2] != "P")
                            conditionMes = conditionMes + " " + newr[2];

                        if (newr[0].Split('\r').ToList()[2] != "P")
                            conditionMes += newr[0].Split('\r').ToList()[2];

                        ksl.towar_nazwa = newr[0].Split('\r').ToList()[0];
                        ksl.towar_ilosc = newr[0].Split('\r').ToList()[1];

                        if (newr[0].Split('\r').ToList()[2] != "P")
                            ksl.towar_ptu = newr[0].Split('\r').ToList()[2];
                        if (newr.Count > 1)
                            ksl.towar_cena = newr[1];
                        if (newr.Count > 2 && newr[0].Split('\r').ToList()[2] != "P")
                            ksl.towar_wartosc = newr[2];
                        // A non-zero parameter 1 adds a discount. Its type comes from
                        // DiscountSaleCorrection and its amount from newr[3]. Parameter 2, when
                        // present, adds a description, and the value "16" takes extra text from
                        // newr[4].
                        if (newl.Count > 1 && newl[1] != "0")
                        {
                            conditionMes = conditionMes + "\n\t" + ThermalTextAndDataConverters.getDiscountType(ThermalTextAndDataConverters.DiscountSaleCorrection(newl[1]));
                            pos.thermal_transaction.Discounts.Add(new ThermalDiscount(ThermalTextAndDataConverters.DiscountSaleCorrection(newl[1]), newr[3]));

                            ksl.towar_rabat_wartosc = newr[3];
                            ksl.towar_rabat_typ = ThermalTextAndDataConverters.DiscountSaleCorrection(newl[1]);
                            if (newl.Count > 2)
                            {
                                string helpstring = "";
                                if (newl[2] == "16") helpstring = newr[4].Split('\r').ToList()[0];
                                conditionMes = conditionMes + " " + ThermalTextAndDataConverters.getDiscountDescribe(newl[2], helpstring);
                            }
                            if (newl.Count > 2 && newl[2] != "0")
                            {
                                ksl.towar_rabat_opis = newl[2];
                            }
                            conditionMes = conditionMes + " " + newr[3];
                        }


                        // The finished line is added before the checks below, which test
                        // Line.Last(), that is, this line.
                        pos.thermal_transaction.Line.Add(ksl);

                        // ThermalColorsOperationType and ThermalEventsOperationType pick the frame
                        // they apply to: 1 for a sale line, 2 for #p, 3 for #q, 4 for #i and 5 for
                        // #d. Here a sale line turns the Pos red when the name, quantity, price,
                        // value and storno flag all match.
                        if (pos.ThermalColorsOperationType == 1 && 
                            PosDevice.StaticTools.IsSourcMatchTextCondition(pos.thermal_transaction.Line.Last().towar_nazwa, pos.ThermalColorsName) &&
                            PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(pos.thermal_transaction.Line.Last().towar_ilosc, pos.ThermalColorsCount) && 
                            PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(pos.thermal_transaction.Line.Last().towar_cena, pos.ThermalColorsPrice) && 
                            PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(pos.thermal_transaction.Line.Last().towar_wartosc, pos.ThermalColorsValue) && 
                            pos.ThermalColorsStorno == pos.thermal_transaction.Line.Last().storno) 
                            pos.color = Color.Red;

                        // Each condition of type 1 that matches is triggered. Every other
                        // condition, whatever its type, is set Off by this frame.
                        foreach (Condition c in pos.LCondition)
                            if (c.ThermalEventsOperationType == 1 && 
                                PosDevice.StaticTools.IsSourcMatchTextCondition(pos.thermal_transaction.Line.Last().towar_nazwa, c.ThermalEventsName) && 
                                PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(pos.thermal_transaction.Line.Last().towar_ilosc, c.ThermalEventsCount) && 
                                PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(pos.thermal_transaction.Line.Last().towar_cena, c.ThermalEventsPrice) && 
                                PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(pos.thermal_transaction.Line.Last().towar_wartosc, c.ThermalEventsValue) && 
                                c.ThermalEventsStorno == pos.thermal_transaction.Line.Last().storno)
                                pos.TriggerOn(c);
                            else
                                c.IsOn = InputOutputState.Off;
                    }

                    // #w produces text only: the amount, then the next two carriage-return fields.
                    if (searchID == "#w")
                    {
                        conditionMes = conditionMes + Static.StaticTexts.text_DepositIssued + ": \n";
                        if (newr[0].Split('\r').ToList().Count > 0)
                            conditionMes = conditionMes + "\t" + Static.StaticTexts.text_PosGridSaleAmount + "  " + newr[0].Split('\r').ToList()[0];
                        if (newr[0].Split('\r').ToList().Count > 1)
                            conditionMes = conditionMes + "\t" + Static.StaticTexts.text_CashRegister + "  " + newr[0].Split('\r').ToList()[1];
                        if (newr[0].Split('\r').ToList().Count > 2)
                            conditionMes = conditionMes + "\t" + Static.StaticTexts.text_PosOtherCashier + "  " + newr[0].Split('\r').ToList()[2];
                    }

                    //cancellation
                    if (searchID == "$e")
                    {
                        // A $e with parameter 0 of "0" cancels the transaction. anulow is set, and
                        // the register and cashier are read from data fields 0 and 1; the system
                        // number is read from field 2 when parameter 2 is "1".
                        if (newl[0] == "0")
                        {
                            pos.thermal_transaction.anulow = true;
                            pos.thermal_transaction.kasjer = pos.thermal_kasjer;
                            pos.thermal_transaction.kasa = pos.thermal_kasa;

                            conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_CashRegister + "  " + newr_spec[0];
                            pos.thermal_transaction.kasa = newr_spec[0];
                            conditionMes = conditionMes + "\t" + Static.StaticTexts.text_PosOtherCashier + "  " + newr_spec[1];
                            pos.thermal_transaction.kasjer = newr_spec[1];
                            if (newl.Count > 2 && newl[2] == "1")
                            {
                                conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_PosSystemNumber + "  " + newr_spec[2];
                                pos.thermal_transaction.nr_sys = newr_spec[2];
                            }
                            conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_CancellationOfTransaction + "\t";
                        }
                        // A $e with parameter 0 of "1" ends the transaction normally. With at
                        // least four parameters, the summary field is at 1 plus parameter 2, so a
                        // parameter 2 of "1" reads newr_spec[2]. Its '/' parts are cash at 0, sum
                        // at 1 and, when there are exactly six parameters, a discount at 2 whose
                        // type is parameter 4. With fewer parameters the summary is newr_spec[1].
                        if (newl[0] == "1")
                        {
                            pos.thermal_transaction.anulow = false;
                            pos.thermal_transaction.kasjer = pos.thermal_kasjer;
                            pos.thermal_transaction.kasa = pos.thermal_kasa;

                            if (newl.Count >= 4)
                            {

                                if (newl.Count == 6)
                                {
                                    if (newl[4] != "0")
                                        conditionMes = conditionMes + "\t" + ThermalTextAndDataConverters.getDiscountType(newl[4]) + "  " + newr_spec[1 + int.Parse(newl[2])].Split('/').ToList()[2];
                                    pos.thermal_transaction.Discounts.Add(new ThermalDiscount(newl[4], newr_spec[1 + int.Parse(newl[2])].Split('/').ToList()[2]));
                                }
                                conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_Sum + "  " + newr_spec[1 + int.Parse(newl[2])].Split('/').ToList()[1];
                                pos.thermal_transaction.total = newr_spec[1 + int.Parse(newl[2])].Split('/').ToList()[1];

                                conditionMes += "\n\t- - - - - - - - - - - - - -  - - - - -\n";

                                conditionMes = conditionMes + "\t" + Static.StaticTexts.text_Cash + "  " + newr_spec[1 + int.Parse(newl[2])].Split('/').ToList()[0];
                                pos.thermal_transaction.wplata = newr_spec[1 + int.Parse(newl[2])].Split('/').ToList()[0];

                                conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_Code + "  " + newr_spec[0];
                                if (newl[2] != "0")
                                {
                                    conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_PosSystemNumber + "  " + newr_spec[1];
                                    pos.thermal_transaction.nr_sys = newr_spec[1].Split('/').ToList().First();
                                }
                            }
                            else
                            {
                                conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_Sum + "  " + newr_spec[1].Split('/').ToList()[1];
                                pos.thermal_transaction.total = newr_spec[1].Split('/').ToList()[1];

                                conditionMes += "\n\t- - - - - - - - - - - - - -  - - - - -\n";

                                conditionMes = conditionMes + "\t" + Static.StaticTexts.text_Cash + "  " + newr_spec[1].Split('/').ToList()[0];
                                pos.thermal_transaction.wplata = newr_spec[1].Split('/').ToList()[0];

                                conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_Code + "  " + newr_spec[0];
                            }

                            conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_EndOfTheTransaction + "\t";
                        }
                        // Both $e outcomes save only on the database path. The raw lines are saved
                        // first, which supplies the receipt id, and then the transaction is saved
                        // under that id.
                        if (WriteToBase)
                            SaveThermalTransactionToDB(SaveThermalRaw_line_to_DB(pos.receipt, pos.o), pos.thermal_transaction, pos.Id, pos.Name);
                    }
                    // $x closes a transaction. Parameters 4 to 10 each switch on one '/' part of
                    // the summary field when they equal "1": cash at 2, card at 3, check at 4,
                    // voucher at 5, deposit taken at 6, deposit issued at 7 and rest at 8. A
                    // parameter 3 other than "0" adds a discount from part 1, and the sum is part
                    // 0.
                    if (searchID == "$x")
                    {
                        pos.thermal_transaction.kasjer = pos.thermal_kasjer;
                        pos.thermal_transaction.kasa = pos.thermal_kasa;
                        int no_of_discounts = int.Parse(newl[0]);
                        no_of_discounts = 5;
                        pos.thermal_transaction.kasjer = pos.thermal_kasjer;
                        pos.thermal_transaction.kasa = pos.thermal_kasa;


                        if (newl[3] != "0")
                        {
                            conditionMes = conditionMes + "\t" + Static.StaticTexts.text_PosGridSaleDiscount + "  " + newr_spec[1 + no_of_discounts + 3].Split('/').ToList()[1];
                            pos.thermal_transaction.Discounts.Add(new ThermalDiscount(newl[3], newr_spec[1 + no_of_discounts + 3].Split('/').ToList()[1]));
                        }
                        conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_Sum + "  " + newr_spec[1 + no_of_discounts + 3].Split('/').ToList()[0];
                        pos.thermal_transaction.total = newr_spec[1 + no_of_discounts + 3].Split('/').ToList()[0];

                        conditionMes += "\n\t- - - - - - - - - - - - - -  - - - - -\n";

                        if (newl[4] == "1")
                        {
                            conditionMes = conditionMes + "\t" + Static.StaticTexts.text_Cash + "  " + newr_spec[1 + no_of_discounts + 3].Split('/').ToList()[2];
                            pos.thermal_transaction.wplata = newr_spec[1 + no_of_discounts + 3].Split('/').ToList()[2];
                            pos.thermal_transaction.Payments.Add(new ThermalPayment("0", ThermalTextAndDataConverters.getPaymentType("0"),
                                newr_spec[1 + no_of_discounts + 3].Split('/').ToList()[2]));
                        }
                        if (newl[5] == "1")
                        {
                            conditionMes = conditionMes + "\t" + Static.StaticTexts.text_Card + "  " + newr_spec[1 + no_of_discounts + 3].Split('/').ToList()[3];
                            pos.thermal_transaction.Payments.Add(new ThermalPayment("1", ThermalTextAndDataConverters.getPaymentType("1"),
                                newr_spec[1 + no_of_discounts + 3].Split('/').ToList()[3]));
                        }
                        if (newl[6] == "1")
                        {
                            conditionMes = conditionMes + "\t" + Static.StaticTexts.text_Check + "  " + newr_spec[1 + no_of_discounts + 3].Split('/').ToList()[4];
                            pos.thermal_transaction.Payments.Add(new ThermalPayment("2", ThermalTextAndDataConverters.getPaymentType("2"),
                                newr_spec[1 + no_of_discounts + 3].Split('/').ToList()[4]));
                        }
                        if (newl[7] == "1")
                        {
                            conditionMes = conditionMes + "\t" + Static.StaticTexts.text_Voucher + "  " + newr_spec[1 + no_of_discounts + 3].Split('/').ToList()[5];
                            pos.thermal_transaction.Payments.Add(new ThermalPayment("3", ThermalTextAndDataConverters.getPaymentType("3"),
                                newr_spec[1 + no_of_discounts + 3].Split('/').ToList()[5]));
                        }
                        if (newl[8] == "1")
                            conditionMes = conditionMes + "\t" + Static.StaticTexts.text_DepositTaken + "  " + newr_spec[1 + no_of_discounts + 3].Split('/').ToList()[6];
                        if (newl[9] == "1")
                            conditionMes = conditionMes + "\t" + Static.StaticTexts.text_DepositIssued + "  " + newr_spec[1 + no_of_discounts + 3].Split('/').ToList()[7];
                        if (newl[10] == "1")
                        {
                            conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_Rest + "  " + newr_spec[1 + no_of_discounts + 3].Split('/').ToList()[8];
                            pos.thermal_transaction.reszta = newr_spec[1 + no_of_discounts + 3].Split('/').ToList()[8];
                        }
                        conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_Code + "  " + newr_spec[0];
                        // The transaction is saved before the end text is appended, and only on
                        // the database path.
                        if (WriteToBase)
                            SaveThermalTransactionToDB(SaveThermalRaw_line_to_DB(pos.receipt, pos.o), pos.thermal_transaction, pos.Id, pos.Name);
                        conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_EndOfTheTransaction + "\t";
                    }
                    else if (searchID == "$y")
                    {
                        pos.thermal_transaction.kasjer = pos.thermal_kasjer;
                        pos.thermal_transaction.kasa = pos.thermal_kasa;
                        // For $y with parameter 1 other than "3", data fields 0 to 2 hold the
                        // register, cashier and system number. After them come parameter 0
                        // discount fields, then the payment ids (parameter 8 of them), the deposit
                        // return ids and values (parameter 5 of each) and the deposit values and
                        // ids (parameter 6 of each). The summary field follows these, moved on
                        // further by the last parameter.
                        if (newl[1] != "3") //NieFiskalny
                        {
                            string[] xpayId = new string[int.Parse(newl[8])];
                            string[] xdepretId = new string[int.Parse(newl[5])];
                            string[] xdepretVa = new string[int.Parse(newl[5])];
                            string[] xdepaVa = new string[int.Parse(newl[6])];
                            string[] xdepaId = new string[int.Parse(newl[6])];

                            string[] xpayVa = new string[int.Parse(newl[8])];
                            string[] xdepretQu = new string[int.Parse(newl[5])];
                            string[] xdepaQu = new string[int.Parse(newl[6])];
                            string describe = "";

                            int no_of_discounts = int.Parse(newl[0]);

                            //platnosci formy
                            if (xpayId.Length != 0)
                                for (i = 0; i < xpayId.Length; i++)
                                    xpayId[i] = newr_spec[3 + no_of_discounts + i];
                            //zwroty kaucji
                            if (xdepretId.Length != 0)
                                for (i = 0; i < xdepretId.Length; i++)
                                    xdepretId[i] = newr_spec[3 + no_of_discounts + xpayId.Length + i];
                            if (xdepretVa.Length != 0)
                                for (i = 0; i < xdepretVa.Length; i++)
                                    xdepretVa[i] = newr_spec[3 + no_of_discounts + xpayId.Length + xdepretId.Length + i];
                            //KAUCJE
                            if (xdepaVa.Length != 0)
                                for (i = 0; i < xdepaVa.Length; i++)
                                    xdepaVa[i] = newr_spec[3 + no_of_discounts + xpayId.Length + xdepretId.Length + xdepretVa.Length + i];
                            if (xdepaId.Length != 0)
                                for (i = 0; i < xdepaId.Length; i++)
                                    xdepaId[i] = newr_spec[3 + no_of_discounts + xpayId.Length + xdepretId.Length + xdepretVa.Length + xdepaVa.Length + i];
                            // Example: with parameters 0, 5, 6 and the last one all "0" and
                            // parameter 8 "1", fields 0 to 2 are the header, one payment id sits
                            // at field 3 and the summary at field 4. The summary's '/' parts give
                            // the sum at 0, a discount at 2 whose type is parameter 4, cash at 3
                            // and the payment values from 4 onward.
                            string last_one = newr_spec[3 + no_of_discounts + xpayId.Length + xdepretId.Length + xdepretVa.Length + xdepaVa.Length + xdepaId.Length + int.Parse(newl.Last())];
                            if (last_one == null) last_one = "";
                            conditionMes = conditionMes + "\n\t" + ThermalTextAndDataConverters.getDiscountType(newl[4]) + " " + newr_spec[3 + no_of_discounts + xpayId.Length + xdepretId.Length + xdepretVa.Length + xdepaVa.Length + xdepaId.Length + int.Parse(newl.Last())].Split('/').ToList()[2];
                            describe = newr_spec[3 + no_of_discounts + xpayId.Length + xdepretId.Length + xdepretVa.Length + xdepaVa.Length + xdepaId.Length + int.Parse(newl.Last())].Split('/').ToList()[0];
                            conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_sum + " " + describe;
                            pos.thermal_transaction.total = describe;
                            pos.thermal_transaction.Discounts.Add(new ThermalDiscount(newl[4], newr_spec[3 + no_of_discounts + xpayId.Length + xdepretId.Length + xdepretVa.Length + xdepaVa.Length + xdepaId.Length + int.Parse(newl.Last())].Split('/').ToList()[2]));

                            for (i = 0; i < xpayVa.Length; i++)
                                xpayVa[i] = newr_spec[3 + no_of_discounts + xpayId.Length + xdepretId.Length + xdepretVa.Length + xdepaVa.Length + xdepaId.Length + int.Parse(newl.Last())].Split('/').ToList()[4 + i];
                            for (i = 0; i < xdepretQu.Length; i++)
                                xdepretQu[i] = newr_spec[3 + no_of_discounts + xpayId.Length + xdepretId.Length + xdepretVa.Length + xdepaVa.Length + xdepaId.Length + int.Parse(newl.Last())].Split('/').ToList()[4 + xpayVa.Length + i];
                            for (i = 0; i < xdepaQu.Length; i++)
                                xdepaQu[i] = newr_spec[3 + no_of_discounts + xpayId.Length + xdepretId.Length + xdepretVa.Length + xdepaVa.Length + xdepaId.Length + int.Parse(newl.Last())].Split('/').ToList()[4 + xpayVa.Length + xdepretQu.Length + i];

                            //platnosci formy
                            for (i = 0; i < xpayId.Length; i++)
                            {
                                // Payment type names come from parameters 11 onward, one for each
                                // payment id.
                                conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_PosOtherPayment + " " + ThermalTextAndDataConverters.getPaymentType(newl[11 + i]);
                                conditionMes = conditionMes + "  " + xpayId[i];
                                conditionMes = conditionMes + " " + xpayVa[i];
                                pos.thermal_transaction.Payments.Add(new ThermalPayment(newl[11 + i], xpayId[i], xpayVa[i]));
                            }

                            // A cash payment taken from summary part 3 is always recorded in
                            // addition to the listed payments.
                            conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_PosOtherPayment + " " + ThermalTextAndDataConverters.getPaymentType("0") + " " + newr_spec[3 + no_of_discounts + xpayId.Length + xdepretId.Length + xdepretVa.Length + xdepaVa.Length + xdepaId.Length + int.Parse(newl.Last())].Split('/').ToList()[3];
                            pos.thermal_transaction.wplata = newr_spec[3 + no_of_discounts + xpayId.Length + xdepretId.Length + xdepretVa.Length + xdepaVa.Length + xdepaId.Length + int.Parse(newl.Last())].Split('/').ToList()[3];
                            pos.thermal_transaction.Payments.Add(new ThermalPayment("0", "", pos.thermal_transaction.wplata));

                            //zwroty kaucji
                            for (i = 0; i < xdepretId.Length; i++)
                            {
                                conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_Returned_deposit + xdepretId[i];
                                conditionMes = conditionMes + " " + xdepretVa[i];
                                conditionMes = conditionMes + " x" + xdepretQu[i];
                            }
                            //kaucje
                            for (i = 0; i < xdepaVa.Length; i++)
                            {
                                conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_Cash_deposit + xdepaVa[i];
                                conditionMes = conditionMes + " " + xdepaId[i];
                                conditionMes = conditionMes + " x" + xdepaQu[i];
                            }
                            conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_Rest + " " + newr_spec[3 + no_of_discounts + xpayId.Length + xdepretId.Length + xdepretVa.Length + xdepaVa.Length + xdepaId.Length + int.Parse(newl.Last())].Split('/').ToList()[4 + xpayId.Length];
                            pos.thermal_transaction.reszta = newr_spec[3 + no_of_discounts + xpayId.Length + xdepretId.Length + xdepretVa.Length + xdepaVa.Length + xdepaId.Length + int.Parse(newl.Last())].Split('/').ToList()[4 + xpayId.Length];
                            // Here the register, cashier and system number come from the frame
                            // itself. They replace the values copied from the Pos at the top of
                            // the branch.
                            pos.thermal_transaction.kasa = newr_spec[0];
                            pos.thermal_transaction.kasjer = newr_spec[1];
                            pos.thermal_transaction.nr_sys = newr_spec[2];
                            conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_CashRegister + "  " + newr_spec[0];
                            conditionMes = conditionMes + "\t" + Static.StaticTexts.text_PosSearchCashier + "  " + newr_spec[1];

                            conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_PosSystemNumber + "  " + newr_spec[2];


                        }
                        else
                        {
                            //transaction end
                            if (newl[5] == "1" && newl[6] == "1") //kwit i faktura wykonane
                            {
                                // When parameter 1 is "3", the layout is fixed. The summary field
                                // is 7 when parameters 5 and 6 are both "1", 5 when exactly one of
                                // them is, and 3 when neither is; each is moved on by the payment
                                // count in parameter 8. For example, parameter 5 "1", parameter 6
                                // "0" and parameter 8 "0" read newr_spec[5].
                                if (newl[8] == "0") //brak platnosci
                                {
                                    conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_Sum + " " + newr_spec[7].Split('/')[0];
                                    conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_PosParserPayment + " " + newr_spec[7].Split('/')[3];
                                    conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_Rest + " " + newr_spec[7].Split('/')[4 + int.Parse(newl[8])];

                                    pos.thermal_transaction.total = newr_spec[7].Split('/')[0];
                                    pos.thermal_transaction.wplata = newr_spec[7].Split('/')[3];
                                    pos.thermal_transaction.reszta = newr_spec[7].Split('/')[4];
                                    pos.thermal_transaction.Payments.Add(new ThermalPayment("0", "0", newr_spec[7].Split('/')[3]));
                                    pos.thermal_transaction.Discounts.Add(new ThermalDiscount("0", newr_spec[7].Split('/')[2]));
                                }
                                else     //jest platnosc
                                {
                                    // With payments, summary part 3 is cash and parts 4 to 4 +
                                    // count - 1 are the extra payments, typed by parameters 11
                                    // onward; the rest follows at 4 + count. For example, a count
                                    // of 2 puts the payments at parts 4 and 5 and the rest at part
                                    // 6.
                                    conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_Sum + " " + newr_spec[7 + int.Parse(newl[8])].Split('/')[0];
                                    conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_PosParserPayment + " " + ThermalTextAndDataConverters.getPaymentType("0") + " " + newr_spec[7 + int.Parse(newl[8])].Split('/')[3];
                                    pos.thermal_transaction.Payments.Add(new ThermalPayment("0", "0", newr_spec[7 + int.Parse(newl[8])].Split('/')[3]));
                                    for (i = 0; i < int.Parse(newl[8]); i++) //je¿eli jest wiecej niz jedna platnosc
                                    {
                                        conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_PosParserPayment + " " + ThermalTextAndDataConverters.getPaymentType(newl[11 + i]) + " " + newr_spec[7 + int.Parse(newl[8])].Split('/')[4 + i];
                                        pos.thermal_transaction.Payments.Add(new ThermalPayment(newl[11 + i], ThermalTextAndDataConverters.getPaymentType(newl[11 + i]), newr_spec[7 + int.Parse(newl[8])].Split('/')[4 + i]));
                                    }

                                    conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_Rest + " " + newr_spec[7 + int.Parse(newl[8])].Split('/')[4 + int.Parse(newl[8])];

                                    pos.thermal_transaction.total = newr_spec[7 + int.Parse(newl[8])].Split('/')[0];
                                    pos.thermal_transaction.reszta = newr_spec[7 + int.Parse(newl[8])].Split('/')[4 + int.Parse(newl[8])];
                                    pos.thermal_transaction.Discounts.Add(new ThermalDiscount("0", newr_spec[7 + int.Parse(newl[8])].Split('/')[2]));
                                }

                            }
                            // This is the layout with exactly one of parameters 5 and 6 set: the
                            // summary is field 5 plus the payment count.
                            if (newl[5] == "0" && newl[6] == "1" ||
                                newl[5] == "1" && newl[6] == "0") // kwit lub faktura
                            {
                                // Without payments, the sum is at part 0, the payment at 3, the
                                // rest at 4 and the discount at 2.
                                if (newl[8] == "0") //brak platnosci
                                {
                                    conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_Sum + " " + newr_spec[5].Split('/')[0];
                                    conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_PosParserPayment + " " + newr_spec[5].Split('/')[3];
                                    conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_Rest + " " + newr_spec[5].Split('/')[4 + int.Parse(newl[8])];
                                    pos.thermal_transaction.total = newr_spec[5].Split('/')[0];
                                    pos.thermal_transaction.wplata = newr_spec[5].Split('/')[3];
                                    pos.thermal_transaction.reszta = newr_spec[5].Split('/')[4];
                                    pos.thermal_transaction.Payments.Add(new ThermalPayment("0", "0", newr_spec[5].Split('/')[3]));
                                    pos.thermal_transaction.Discounts.Add(new ThermalDiscount("0", newr_spec[5].Split('/')[2]));
                                }
                                else    //jest platnosc
                                {
                                    conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_Sum + " " + newr_spec[5 + int.Parse(newl[8])].Split('/')[0];
                                    conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_PosParserPayment + " " + ThermalTextAndDataConverters.getPaymentType("0") + " " + newr_spec[5 + int.Parse(newl[8])].Split('/')[3];
                                    pos.thermal_transaction.Payments.Add(new ThermalPayment("0", "0", newr_spec[5 + int.Parse(newl[8])].Split('/')[3]));
                                    for (i = 0; i < int.Parse(newl[8]); i++) //je¿eli jest wiecej niz jedna platnosc
                                    {
                                        conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_PosParserPayment + " " + ThermalTextAndDataConverters.getPaymentType(newl[11 + i]) + " " + newr_spec[5 + int.Parse(newl[8])].Split('/')[4 + i];
                                        pos.thermal_transaction.Payments.Add(new ThermalPayment(newl[11 + i], ThermalTextAndDataConverters.getPaymentType(newl[11 + i]), newr_spec[5 + int.Parse(newl[8])].Split('/')[4 + i]));
                                    }
                                    conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_Rest + " " + newr_spec[5 + int.Parse(newl[8])].Split('/')[4 + int.Parse(newl[8])];
                                    pos.thermal_transaction.total = newr_spec[5 + int.Parse(newl[8])].Split('/')[0];
                                    pos.thermal_transaction.reszta = newr_spec[5 + int.Parse(newl[8])].Split('/')[4 + int.Parse(newl[8])];
                                    pos.thermal_transaction.Discounts.Add(new ThermalDiscount("0", newr_spec[5 + int.Parse(newl[8])].Split('/')[2]));
                                }
                            }
                            // With neither parameter set, the summary is field 3 plus the payment
                            // count.
                            if (newl[5] == "0" && newl[6] == "0") //paragon
                            {
                                if (newl[8] == "0") //brak platnosci
                                {
                                    conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_Sum + " " + newr_spec[3].Split('/')[0];
                                    conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_PosParserPayment + " " + newr_spec[3].Split('/')[3];
                                    conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_Rest + " " + newr_spec[3].Split('/')[4 + int.Parse(newl[8])];
                                    pos.thermal_transaction.total = newr_spec[3].Split('/')[0];
                                    pos.thermal_transaction.wplata = newr_spec[3].Split('/')[3];
                                    pos.thermal_transaction.reszta = newr_spec[3].Split('/')[4];
                                    pos.thermal_transaction.Payments.Add(new ThermalPayment("0", "0", newr_spec[3].Split('/')[3]));
                                    pos.thermal_transaction.Discounts.Add(new ThermalDiscount("0", newr_spec[3].Split('/')[2]));
                                }
                                else    //jest platnosc
                                {
                                    conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_Sum + " " + newr_spec[3 + int.Parse(newl[8])].Split('/')[0];
                                    conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_PosParserPayment + " " + ThermalTextAndDataConverters.getPaymentType("0") + " " + newr_spec[3 + int.Parse(newl[8])].Split('/')[3];
                                    pos.thermal_transaction.Payments.Add(new ThermalPayment("0", "0", newr_spec[3 + int.Parse(newl[8])].Split('/')[3]));
                                    for (i = 0; i < int.Parse(newl[8]); i++)  //je¿eli jest wiecej niz jedna platnosc
                                    {
                                        //kascencja 11 - "formy platnoœci"  &  "/" to typ &aamount separator  
                                        conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_PosParserPayment + " " + ThermalTextAndDataConverters.getPaymentType(newl[11 + i]) + " " + newr_spec[3 + int.Parse(newl[8])].Split('/')[4 + i];
                                        pos.thermal_transaction.Payments.Add(new ThermalPayment(newl[11 + i], ThermalTextAndDataConverters.getPaymentType(newl[11 + i]), newr_spec[3 + int.Parse(newl[8])].Split('/')[4 + i]));
                                    }
                                    conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_Rest + " " + newr_spec[3 + int.Parse(newl[8])].Split('/')[4 + int.Parse(newl[8])];
                                    pos.thermal_transaction.total = newr_spec[3 + int.Parse(newl[8])].Split('/')[0];
                                    pos.thermal_transaction.reszta = newr_spec[3 + int.Parse(newl[8])].Split('/')[4 + int.Parse(newl[8])];
                                    pos.thermal_transaction.Discounts.Add(new ThermalDiscount("0", newr_spec[3 + int.Parse(newl[8])].Split('/')[2]));
                                }
                            }
                            // For all of these layouts, the register, cashier and system number
                            // come from data fields 0 to 2.
                            conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_CashRegister + "  " + newr_spec[0];
                            conditionMes = conditionMes + "\t" + Static.StaticTexts.text_PosSearchCashier + "  " + newr_spec[1];
                            conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_PosSystemNumber + "  " + newr_spec[2];
                        }

                        // Both $y layouts end and save the same way as $x.
                        conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_EndOfTheTransaction + "\t";
                        if (WriteToBase) SaveThermalTransactionToDB(SaveThermalRaw_line_to_DB(pos.receipt, pos.o), pos.thermal_transaction, pos.Id, pos.Name);
                    }


                    // #i is a cash-in. newr[0] is the amount, and splitting newr[1] by carriage
                    // returns gives the register and then the cashier. Both are stored on pos, and
                    // later transaction frames copy them into the transaction. Null values are
                    // first replaced by empty text so the rule checks below have strings to
                    // compare.
                    if (searchID == "#i")
                    {
                        if (pos.thermal_kasa == null)
                            pos.thermal_kasa = "";
                        if (pos.thermal_kasjer == null)
                            pos.thermal_kasjer = "";
                        conditionMes = " \n\t" + Static.StaticTexts.text_CashIn + "\t";
                        conditionMes = conditionMes + "\t\n\t" + Static.StaticTexts.text_PosGridSaleAmount + " " + newr[0];
                        if (newr.Count > 1 && newr[1].Split('\r').ToList().Count > 0)
                        {
                            conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_CashRegister + " " + newr[1].Split('\r').ToList()[0];
                            pos.thermal_kasa = newr[1].Split('\r').ToList()[0];
                        }
                        if (newr.Count > 1 && newr[1].Split('\r').ToList().Count > 1)
                        {
                            conditionMes = conditionMes + "\t" + Static.StaticTexts.text_PosSearchCashier + " " + newr[1].Split('\r').ToList()[1];
                            pos.thermal_kasjer = newr[1].Split('\r').ToList()[1];
                        }

                        // Only the database path records the cash movement.
                        if (WriteToBase)
                            ThermalDbManager.ThermalPaymentToCashMachine(pos, newr, ret);

                        // Operation type 4 applies to cash-in, and the cashier, register and
                        // amount must all match.
                        if (pos.ThermalColorsOperationType == 4 &&
                            PosDevice.StaticTools.IsSourcMatchTextCondition(pos.thermal_kasjer, pos.ThermalColorsCashier) && 
                            PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(pos.thermal_kasa, pos.ThermalColorsCashMachine) && 
                            PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(newr[0], pos.ThermalColorsValue)) 
                            pos.color = Color.Red;

                        foreach (Condition c in pos.LCondition)
                            if (c.ThermalEventsOperationType == 4 && 
                                PosDevice.StaticTools.IsSourcMatchTextCondition(pos.thermal_kasjer, c.ThermalEventsCashier) && 
                                PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(pos.thermal_kasa, c.ThermalEventsCashMachine) && 
                                PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(newr[0], c.ThermalEventsValue)) 
                                pos.TriggerOn(c);
                            else
                                c.IsOn = InputOutputState.Off;
                    }

                    // #d is the cash-out counterpart of #i and uses operation type 5.
                    if (searchID == "#d")
                    {
                        if (pos.thermal_kasa == null)
                            pos.thermal_kasa = "";
                        if (pos.thermal_kasjer == null)
                            pos.thermal_kasjer = "";
                        conditionMes = " \n\t" + Static.StaticTexts.text_CashOut + "\t";

                        conditionMes = conditionMes + "\t\n\t" + Static.StaticTexts.text_PosGridSaleAmount + " " + newr[0];
                        if (newr.Count > 1 && newr[1].Split('\r').ToList().Count > 0)
                        {
                            conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_CashRegister + " " + newr[1].Split('\r').ToList()[0];
                            pos.thermal_kasa = newr[1].Split('\r').ToList()[0];
                        }
                        if (newr.Count > 1 && newr[1].Split('\r').ToList().Count > 1)
                        {
                            conditionMes = conditionMes + "\t" + Static.StaticTexts.text_PosSearchCashier + " " + newr[1].Split('\r').ToList()[1];
                            pos.thermal_kasjer = newr[1].Split('\r').ToList()[1];
                        }
                        if (WriteToBase)
                            ThermalDbManager.ThermalPaymentFromCashMachine(pos, newr, ret);

                        if (pos.ThermalColorsOperationType == 5 && 
                            PosDevice.StaticTools.IsSourcMatchTextCondition(pos.thermal_kasjer, pos.ThermalColorsCashier) && 
                            PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(pos.thermal_kasa, pos.ThermalColorsCashMachine) && 
                            PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(newr[0], pos.ThermalColorsValue)) 
                            pos.color = Color.Red;

                        foreach (Condition c in pos.LCondition)
                            if (c.ThermalEventsOperationType == 5 && 
                                PosDevice.StaticTools.IsSourcMatchTextCondition(pos.thermal_kasjer, c.ThermalEventsCashier) && 
                                PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(pos.thermal_kasa, c.ThermalEventsCashMachine) && 
                                PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(newr[0], c.ThermalEventsValue)) 
                                pos.TriggerOn(c);
                            else
                                c.IsOn = InputOutputState.Off;
                    }


                    // #p is a login. Here the first carriage-return field is the cashier and the
                    // second is the register, the reverse of the order in #i and #d.
                    if (searchID == "#p")
                    {
                        conditionMes = conditionMes + "\t\n\t" + Static.StaticTexts.text_Log_In + " ";
                        conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_CashRegister + " " + newr[0].Split('\r').ToList()[1];
                        conditionMes = conditionMes + "\t" + Static.StaticTexts.text_PosSearchCashier + " " + newr[0].Split('\r').ToList()[0];
                        pos.thermal_kasjer = newr[0].Split('\r').ToList()[0];
                        pos.thermal_kasa = newr[0].Split('\r').ToList()[1];

                        if (WriteToBase) ThermalDbManager.ThermalLogin(pos, newr, ret);


                        // Operation type 2 matches on the cashier and register only.
                        if (pos.ThermalColorsOperationType == 2 && 
                            PosDevice.StaticTools.IsSourcMatchTextCondition(pos.thermal_kasjer, pos.ThermalColorsCashier) && 
                            PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(pos.thermal_kasa, pos.ThermalColorsCashMachine))
                            pos.color = Color.Red;

                        foreach (Condition c in pos.LCondition)
                            if (c.ThermalEventsOperationType == 2 && 
                                PosDevice.StaticTools.IsSourcMatchTextCondition(pos.thermal_kasjer, c.ThermalEventsCashier) && 
                                PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(pos.thermal_kasa, c.ThermalEventsCashMachine))
                                pos.TriggerOn(c);
                            else
                                c.IsOn = InputOutputState.Off;
                    }

                }
                // #q uses operation type 3 and the same field order as #p. searchID is set only
                // inside the prefixed branch, so this block also acts only on prefixed frames.
                if (searchID == "#q")
                {
                    conditionMes = conditionMes + "\t\n\t" + Static.StaticTexts.text_Log_Out + " ";
                    conditionMes = conditionMes + "\n\t" + Static.StaticTexts.text_CashRegister + " " + newr[0].Split('\r').ToList()[1];
                    conditionMes = conditionMes + "\t" + Static.StaticTexts.text_PosSearchCashier + " " + newr[0].Split('\r').ToList()[0];
                    pos.thermal_kasjer = newr[0].Split('\r').ToList()[0];
                    pos.thermal_kasa = newr[0].Split('\r').ToList()[1];

                    if (WriteToBase) ThermalDbManager.ThermalLogout(pos, newr, ret);

                    if (pos.ThermalColorsOperationType == 3 && 
                        PosDevice.StaticTools.IsSourcMatchTextCondition(pos.thermal_kasjer, pos.ThermalColorsCashier) && 
                        PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(pos.thermal_kasa, pos.ThermalColorsCashMachine))
                        pos.color = Color.Red;

                    foreach (Condition c in pos.LCondition)
                        if (c.ThermalEventsOperationType == 3 && 
                            PosDevice.StaticTools.IsSourcMatchTextCondition(pos.thermal_kasjer, c.ThermalEventsCashier) && 
                            PosDevice.StaticTools.IsSourceMatchToAnyNumericCondition(pos.thermal_kasa, c.ThermalEventsCashMachine))
                            pos.TriggerOn(c);
                        else
                            c.IsOn = InputOutputState.Off;
                }
            }

            catch (Exception)
            {
                // Any parsing error, such as a missing field or a non-numeric count, returns the
                // cleaned input line. Changes already made to pos before the error stay in place.
                conditionMes = ret;
            }
            return conditionMes;
        }

        /// <summary>
        ///  for video analytics
        /// </summary>
        /// <param name="clientMessage"></param>
        /// <param name="writeToBase"></param>
        /// <param name="pos"></param>
        /// <returns></returns>
        public static List<string> VideoAnalyticsParser(string clientMessage, bool writeToBase = false, Pos pos = null)
        {
            // Turns a JSON message into one text line per analytics packet. A packet without a
            // Type gives an empty line, so the output still has one entry per packet. If creating
            // the packets throws, the list built so far is returned.
            List<string> parsedData = new List<string>();

            try
            {
                List<AnalyticsPacket> packets = AnalyticsPacket.CreateAnalyticsPacketsFromJsonString(clientMessage);
                if (packets != null)
                {   
                    foreach (AnalyticsPacket ap in packets)
                    {
                        string viewText = "";

                        if (ap.Type != null)
                        {
                            // No checks for duplicates.
                            try
                            {
                            if ( writeToBase )
                            {
                                    // When writing, each packet gets its own receipt id. A receipt
                                    // row of type 99 and a VideoAnalytics row with the packet
                                    // fields go through SQLBuffer. The message, with its photo
                                    // data cut off by CutOffPhotoData, goes directly to PosDB as a
                                    // raw line.
                                    int index = Instance.GetDBReceiptIndex();
                                    Instance.SQLBuffer.Add("INSERT INTO receipt (id,receipt_name,receipt_type, pos_id,pos_name, date_time) VALUES (" + index.ToString() + ",'" + SqlText(pos.videoAnalyticsName) + "',99," + pos.Id.ToString() + ",'" + SqlText(pos.Name) + "','" + DateTime.Now.ToString(PosDevice.StaticTools.FullDateAndTimeFormat) + "')");
                                    Instance.SQLBuffer.Add("INSERT INTO VideoAnalytics(receipt_id, object_id, type, channel_number, val, date_time) VALUES (" +
                                        index.ToString() + "," +
                                        ap.ObjectID.ToString() + ",'" +
                                        SqlText(ap.Type) + "'," +
                                        ap.ChannelNumber.ToString() + ",'" +
                                        SqlText(ap.Value?.ToString()) + "','" +
                                        ap.Timestamp.ToString(PosDevice.StaticTools.FullDateAndTimeFormat) + 
                                        "')");

                                    PosDB.InsertDataIntoRawLineTable(index, AnalyticsPacket.CutOffPhotoData(clientMessage), DateTime.Now);
                                }
                        }
                        catch (Exception ex)
                        {
                            string mess = ex.Message;
                        }

                            // Labels come from the Pos settings when a Pos is given, and otherwise
                            // from the shared static texts, as in playback.
                            if (pos != null)
                            {
                                viewText = pos.videoAnalyticsTimestampString + ": " + ap.Timestamp.ToString() + " " +
                                    pos.videoAnalyticsObjectIDString + ": " + ap.ObjectID.ToString() + " " +
                                    pos.videoAnalyticsTypeString + ": " + ap.Type + " " +
                                    pos.videoAnalyticsChannelNumberString + ": " + ap.ChannelNumber.ToString() + " " +
                                    pos.videoAnalyticsValueString + ": " + ap.Value;
                            }
                            else {
                                viewText = Static.StaticTexts.text_videoAnalyticsTimestampString + ": " + ap.Timestamp.ToString() + " " +
                                    Static.StaticTexts.text_videoAnalyticsObjectIDString + ": " + ap.ObjectID.ToString() + " " +
                                    Static.StaticTexts.text_videoAnalyticsTypeString + ": " + ap.Type + " " +
                                    Static.StaticTexts.text_videoAnalyticsChannelNumberString + ": " + ap.ChannelNumber.ToString() + " " +
                                    Static.StaticTexts.text_videoAnalyticsValueString + ": " + ap.Value;
                            }
                        }
                        else
                        {
                            viewText = "";
                        }

                        parsedData.Add(viewText);
                    }
                }
            }
            catch (Exception ex)
            {
                string mess = ex.Message;
            }

            return parsedData;
        }
        public override string CloseInit( ICmd cmd )
        {
            return "close init";
        }

        public override string OpenInit( ICmd cmd )
        {
            return "open init";
        }

        /// <summary>
        /// Always reports visible; an assignment is still passed on to the base class.
        /// </summary>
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
        /// Linear search of Instance.PosList by QuasarenId; returns null when nothing matches.
        /// </summary>
        public object GetPosByQuasarenId( int id )
        {
            foreach( Pos po in Instance.PosList )
            {
                if( id == po.QuasarenId )
                    return po;
            }
            return null;
        }
        private Dictionary<int, IInputBaseElement> keyList = null;

        /// <summary>
        /// Builds a new dictionary on each call, keyed 0, 1, 2 and so on in PosList order. The keys
        /// are positions rather than Pos ids, so they change whenever the list changes.
        /// </summary>
        public Dictionary<int, IInputBaseElement> GetInputsCollection()
        {
            keyList = new Dictionary<int, IInputBaseElement>();
            foreach( Pos p in Instance.PosList )
                keyList.Add( keyList.Count, p );

            return keyList;
        }

        /// <summary>
        /// Returns the localized text; assignments are ignored.
        /// </summary>
        public override string Name
        {
            get
            {
                return Static.StaticTexts.text_posAndAnalytics;
            }
            set
            {
            }
        }

        public string NameElement
        {
            get
            {
                return "Pos List";
            }

        }

        public int LineCount
        {
            get
            {
                return line_count;
            }
            set
            {
                line_count = value;
            }
        }

        public string DescriptionElement
        {
            get
            {
                return "Pos list";
            }

        }

        public override string ToString()
        {
            return " ";
        }

        /// <summary>
        /// Returns this engine when id equals its own QuasarenId, and null otherwise.
        /// </summary>
        public object IsMyId( int id )
        {
            if( this.QuasarenId == id )
                return this;
            else
                return null;
        }


        /// <summary>
        /// Keeps the playback cache of PosId filled around date; it runs on ThreadPlayer. It waits
        /// 500 ms, makes sure a Buffer exists for PosId and trims every buffer. When this POS has
        /// fewer than 10 cached lines, it reloads the lines from 3 seconds before date to 1 minute
        /// after it, from the database on a server or through PosQuestion on a client. The new
        /// modifier hides an inherited member of the same name.
        /// </summary>
        new public void UpdateTextBufferPlayback(DateTime date, int PosId)
        {
            Thread.Sleep(500);

            if (bufList == null)
                bufList = new List<Buffer>();

            bool IsBuffer = false;
            foreach (Buffer q in bufList)
            {
                if (q.PosId == PosId)
                {
                    IsBuffer = true;
                    break;
                }
            }
            if (!IsBuffer)
            {
                bufList.Add(new Buffer(PosId));
            }
            // Every buffer, not only the one for PosId, loses its lines older than date, so the
            // caches of other POS sources are trimmed to the current playback time as well.
            foreach (Buffer b in bufList)
            {
                List<Receipt_line_and_date> ss = new List<Receipt_line_and_date>();
                //deleting pos cascade
                for (int k = 0; k < b.PosTextList.Count; k++)
                {
                    if (b.PosTextList[k].Date.Ticks < date.Ticks)
                    {
                        ss.Add(b.PosTextList[k]);
                    }
                }
                foreach (Receipt_line_and_date s in ss)
                    b.PosTextList.Remove(s);


                // If playback moved backwards, the cache is cleared so the refill below starts at
                // the new time; otherwise the new time is simply recorded.
                if (b.LastCurrentDateTime > date)
                {
                    b.LastCurrentDateTime = date;
                    b.PosTextList.Clear();
                }
                else
                    b.LastCurrentDateTime = date;


                string posType = "";
                string serverIp = "";
                // The type and server of the POS decide which parser formats the lines and where a
                // client sends its question.
                foreach (Pos p in Instance.PosList)
                {
                    if (p.Id == PosId)
                    {
                        posType = p.PosType;
                        serverIp = p.ServerIp;
                    }
                }

                // Example: a date of 12:00:10 loads lines stamped after 12:00:07 and before
                // 12:01:10. When 10 or more lines are still cached, nothing is loaded.
                if (b.PosId == PosId && b.PosTextList.Count < 10)
                {
                    try
                    {
                        if (!Root.IsClientMode)
                        {
                            // An answer with no table ends the call and leaves the cache as it is.
                            if (SearchingByDate("select raw_line.line, raw_line.date_time from raw_line, receipt where receipt.pos_id = " + PosId.ToString() +
                                " and receipt.id = raw_line.receipt_id and raw_line.date_time > '" + date.AddSeconds(-3).ToString(PosDevice.StaticTools.FullDateAndTimeFormat) +
                                "' and raw_line.date_time < '" + date.AddMinutes(1).ToString(PosDevice.StaticTools.FullDateAndTimeFormat) + "'", date, date).Tables.Count == 0)
                                return;

                            DataTable dataTable = SearchingByDate("select raw_line.line, raw_line.date_time from raw_line, receipt where receipt.pos_id = " + PosId.ToString() +
                                " and receipt.id = raw_line.receipt_id and raw_line.date_time > '" + date.AddSeconds(-3).ToString(PosDevice.StaticTools.FullDateAndTimeFormat) +
                                "' and raw_line.date_time < '" + date.AddMinutes(1).ToString(PosDevice.StaticTools.FullDateAndTimeFormat) + "'", date, date).Tables[0];

                            // The cache is replaced rather than extended, with each row's parsed
                            // text and its time. Rows of an unknown type are skipped, and one
                            // video analytics row can add several lines with the same time.
                            b.PosTextList.Clear();
                            for (int i = 0; i < dataTable.Rows.Count; i++)
                            {
                                if (posType == "POSNET")
                                    b.PosTextList.Add(new Receipt_line_and_date(Posnet.PosnetFrameParser(dataTable.Rows[i].ItemArray[0].ToString()), (DateTime)dataTable.Rows[i].ItemArray[1]));
                                else if (posType == "THERMAL")
                                    b.PosTextList.Add(new Receipt_line_and_date(ThermalParser2(dataTable.Rows[i].ItemArray[0].ToString()), (DateTime)dataTable.Rows[i].ItemArray[1]));
                                else if (posType == "NUMBER-OK" || posType == "ANPR-2") 
                                {
                                    b.PosTextList.Add(new Receipt_line_and_date(ANPRParser_ForPlayback(dataTable.Rows[i].ItemArray[0].ToString()), (DateTime)dataTable.Rows[i].ItemArray[1]));
                                }
                                else if (posType == "Default")
                                    b.PosTextList.Add(new Receipt_line_and_date(dataTable.Rows[i].ItemArray[0].ToString(), (DateTime)dataTable.Rows[i].ItemArray[1]));
                                else if (posType == Static.StaticTexts.text_videoAnalyticsName)
                                {
                                    List<string> helplist = new List<string>();
                                    helplist = VideoAnalyticsParser(dataTable.Rows[i].ItemArray[0].ToString());

                                    foreach (string t in helplist)
                                        b.PosTextList.Add(new Receipt_line_and_date(t, (DateTime)dataTable.Rows[i].ItemArray[1]));
                                }
                            }
                        }
                        else
                        {
                            // On a client, the question goes to the POS's server with the playback
                            // and discreet flags set, so UpdatePosPackage replaces dtable_search
                            // and sets playbackClient.
                            PosQuestionPackage pqp = new PosQuestionPackage() { GetPos = false, GetDataTable = true, GetDiscreet = true, GetPlayback = true, GetRecordingExists = false,
                                From = date,
                                To = date,
                                deviceIp = serverIp,
                                Sql = "select raw_line.line, raw_line.date_time from raw_line, receipt where receipt.pos_id = " + PosId.ToString() +
                                " and receipt.id = raw_line.receipt_id and raw_line.date_time > '" + date.AddSeconds(-3).ToString(PosDevice.StaticTools.FullDateAndTimeFormat) +
                                "' and raw_line.date_time < '" + date.AddMinutes(1).ToString(PosDevice.StaticTools.FullDateAndTimeFormat) + "'"
                            };
                            // The flag is cleared before sending, so only an answer that arrives
                            // after this question ends the wait.
                            Instance.DatagridSearchingChanged = false;
                            Instance.PosQuestion(pqp);
                            double time = 0.0;
                            // Polls every 100 ms, for at most about 5 seconds or roughly 50 polls,
                            // until a playback answer is present.
                            while(true)
                            {
                                if ( ( (Instance.DatagridSearchingChanged) && playbackClient) || time > 5)
                                {
                                    break;
                                }
                                Thread.Sleep(100);
                                time += 0.1;
                            }

                            b.PosTextList.Clear();
                            // The cache is emptied even when no answer arrived, so an unanswered
                            // question leaves nothing to show for this POS.
                            if (time < 5 && dtable_search != null && playbackClient)
                            {
                                for (int i = 0; i < dtable_search.Tables[0].Rows.Count; i++)
                                {
                                    if (posType == "POSNET")
                                        b.PosTextList.Add(new Receipt_line_and_date(Posnet.PosnetFrameParser(dtable_search.Tables[0].Rows[i].ItemArray[0].ToString()), (DateTime)dtable_search.Tables[0].Rows[i].ItemArray[1]));
                                    else if (posType == "THERMAL")
                                        b.PosTextList.Add(new Receipt_line_and_date(ThermalParser2(dtable_search.Tables[0].Rows[i].ItemArray[0].ToString()), (DateTime)dtable_search.Tables[0].Rows[i].ItemArray[1]));
                                    else if (posType == "NUMBER-OK" || posType == "ANPR-2")
                                    {
                                        b.PosTextList.Add(new Receipt_line_and_date(ANPRParser_ForPlayback(dtable_search.Tables[0].Rows[i].ItemArray[0].ToString()), (DateTime)dtable_search.Tables[0].Rows[i].ItemArray[1]));
                                    }
                                    else if (posType == "Default")
                                        b.PosTextList.Add(new Receipt_line_and_date(dtable_search.Tables[0].Rows[i].ItemArray[0].ToString(), (DateTime)dtable_search.Tables[0].Rows[i].ItemArray[1]));
                                    else if (posType == Static.StaticTexts.text_videoAnalyticsName)
                                    {
                                        List<string> helplist = new List<string>();
                                        helplist = VideoAnalyticsParser(dtable_search.Tables[0].Rows[i].ItemArray[0].ToString());

                                        foreach (string t in helplist)
                                            b.PosTextList.Add(new Receipt_line_and_date(t, (DateTime)dtable_search.Tables[0].Rows[i].ItemArray[1]));
                                    }
                                }
                            }
                            playbackClient = false;
                        }
                    }
                    catch (Exception)
                    {
                    }
                    // The flags are reset whether or not loading succeeded, so the next question
                    // starts clean.
                    Instance.DatagridSearchingChanged = false;
                    playbackClient = false;
                }
            }
        }
        /// <summary>
        /// Returns the POS text to overlay at CurrentTime for the POS linked to the camera. The
        /// text is the cached lines with the same hour, minute and second, joined by newlines and
        /// coloured LightSkyBlue. Each second is returned once; otherwise, or on any error, the
        /// text is null. The method also keeps one playback thread filling the caches.
        /// </summary>
        public PosListView GetPosTextFromDB(DateTime CurrentTime, long IcameraId)
        {
            if (o == null)
                o = new object();

            try
            {
                lock (o)
                {
                    // Only one playback thread runs at a time across all cameras. A call made
                    // while it runs does not start another, so a camera's cache may be refreshed
                    // only on a later call.
                    if (ThreadPlayer == null || !ThreadPlayer.IsAlive)
                    {
                        ThreadPlayer = new System.Threading.Thread(() => UpdateTextBufferPlayback(CurrentTime, PosDevice.StaticTools.GetPosFromCamera(IcameraId)));
                        ThreadPlayer.IsBackground = true;
                        ThreadPlayer.Start();
                    }
                }
                int posnumber = PosDevice.StaticTools.GetPosFromCamera(IcameraId);
                string data = "";


                // Seeking backwards resets PlayerTime, so seconds that were already shown can be
                // shown again.
                if (CurrentTime < Instance.PlayerTime)
                    Instance.PlayerTime = DateTime.MinValue;

                if (Instance.bufList != null)
                {
                    foreach (Buffer b in Instance.bufList)
                    {
                        if (posnumber == b.PosId)
                        {
                            for ( int j = 0 ; j < b.PosTextList.Count ; j++ )
                            {
                                    // Only the time of day is compared, not the date, and the
                                    // PlayerTime test makes repeated calls within one second
                                    // return nothing after the first. For example, once 12:00:05
                                    // has been shown, calls at 12:00:05.2 and 12:00:05.7 return
                                    // null, while a call at 12:00:06 returns that second's lines.
                                    if (b.PosTextList.Count > 0 && 
                                        b.PosTextList[j].Date.Hour == CurrentTime.Hour &&
                                        b.PosTextList[j].Date.Minute == CurrentTime.Minute &&
                                        b.PosTextList[j].Date.Second == CurrentTime.Second &&
                                        CurrentTime.ToString("yyyy-MM-dd HH:mm:ss") != Instance.PlayerTime.ToString("yyyy-MM-dd HH:mm:ss"))
                                    {
                                        foreach (Pos p in Instance.PosList)
                                        {
                                            if (posnumber == p.Id)
                                            {
                                                data = b.GetPosLineAndDate(j).Line;
                                                // Later cached lines with the same timestamp to the
                                                // second are appended, so several lines printed in
                                                // the same second appear together.
                                                for (int k = j + 1; k < b.PosTextList.Count; k++)
                                                    if (b.PosTextList[j].Date.ToString("yyyy-MM-dd HH:mm:ss") == b.PosTextList[k].Date.ToString("yyyy-MM-dd HH:mm:ss"))
                                                        data = data + "\n" + b.GetPosLineAndDate(k).Line;
                                                // Recording the second here is what stops it from
                                                // being returned again.
                                                Instance.PlayerTime = CurrentTime;
                                                return new PosListView( data, Color.LightSkyBlue);
                                            }
                                        }
                                    }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return new PosListView(null, Color.BlueViolet);
        }

        /// <summary>
        /// A stored 0 means unset and gives 20.
        /// </summary>
        int IPosEngine.GetLineCount()
        {
            if( Instance.LineCount == 0 )
                return 20;
            else
                return Instance.LineCount;
        }

        public void SetLineCount( int i )
        {
            Instance.LineCount = i;
        }

        public void SaveConfig()
        {
            Pos_engine.SaveConfigturation( this );
        }



//poltexts export scenario
        [XmlIgnore]
        public DataTable exportSubtitleList { get; set; } = new DataTable();
        public bool exportPathOpen = true;
        public int exportAfterSec = 5;
        public int exportBeforeSec = 5;
        public DateTime exportFrom = DateTime.MinValue;
        public DateTime exportTo = DateTime.MinValue;
        public int ExportIsPosnet = 0;
        public bool ExportIsTransactionExport = false;

        public DateTime exportStart = DateTime.MinValue;
        public DateTime exportEnd = DateTime.MinValue;

        /// <summary>
        /// Last export time for which GetExportedLine returned text. It is compared to the second,
        /// so each second's subtitles are produced only once.
        /// </summary>
        public DateTime ExportLastSec = DateTime.MinValue;

        /// <summary>
        /// Timestamp of the row last returned by GetExportedLine, read back through
        /// GetExportActualTime and GetExportActualSubtitlesTime.
        /// </summary>
        public DateTime ExportActualTextTime = DateTime.MinValue;
        ///this message shows actual comment
        public string GetExportedLine(DateTime Time, int isPosnet)
        {
            ///get actual
            string ret = "";
            //search actual
            if (Instance.exportSubtitleList != null &&
                Instance.exportSubtitleList.Rows.Count > 0)
            {
                // exportSubtitleList rows hold id, receipt_id, line and date_time, in the order
                // UpdateCameraSubtitlesToAVIExport selects them, so column 2 is the text and
                // column 3 the time. A row matches when its time of day equals Time to the second
                // and that second has not been returned already.
                for (int i = 0; i < Instance.exportSubtitleList.Rows.Count; i++)
                {
                    if ( ((DateTime)Instance.exportSubtitleList.Rows[i][3]).Hour == Time.Hour &&
                        ((DateTime)Instance.exportSubtitleList.Rows[i][3]).Minute == Time.Minute &&
                        ((DateTime)Instance.exportSubtitleList.Rows[i][3]).Second == Time.Second &&
                        Instance.ExportLastSec.ToString("yyyy-MM-dd HH:mm:ss") != Time.ToString("yyyy-MM-dd HH:mm:ss") )
                    {
                        // Every later row with the same full timestamp is appended to the first
                        // match, separated by newlines.
                        Instance.ExportActualTextTime = (DateTime)Instance.exportSubtitleList.Rows[i][3];
                        ret = (string)Instance.exportSubtitleList.Rows[i][2];
                        //search more messages for only one sec
                        for ( int j = i+1 ; j < Instance.exportSubtitleList.Rows.Count; j++)
                        {
                            if (((DateTime)Instance.exportSubtitleList.Rows[i][3]).ToString("yyyy-MM-dd HH:mm:ss") == ((DateTime)Instance.exportSubtitleList.Rows[j][3]).ToString("yyyy-MM-dd HH:mm:ss"))
                            {
                                ret = ret + "\n" + Instance.exportSubtitleList.Rows[j][2]?.ToString();
                            }
                        }
                        // Setting ExportLastSec inside the loop makes every later row of the same
                        // second fail the test, so one call returns one group.
                        Instance.ExportLastSec = Time;
                    }
                }
            }
            
            // Callers get null rather than empty text when nothing belongs to this second.
            if( ret != "" )
                return ret;
            return null;
        }
        bool IPosEngine.ExportIsTransactionExport()
        {
            return Instance.ExportIsTransactionExport;
        }
        int IPosEngine.ExportIsPosnet()
        {
            return Instance.ExportIsPosnet;
        }

        //samochod i posnet
        public void SetExportIsPosnet(int exportIsPosnet)
        {
            Instance.ExportIsPosnet = exportIsPosnet;
        }
        /// <summary>
        /// Returns the time of the first row that is later than actual and whose seconds value
        /// differs from actual's, or MaxValue when there is none. For example, an actual time of
        /// 10:00:05.3 skips a row at 10:00:05.8 and returns one at 10:00:07.
        /// </summary>
        DateTime IPosEngine.GetNextSubtitleTime( DateTime actual )
        {
            DateTime nextbetime = DateTime.MinValue;
            for ( int i = 0 ; i < Instance.exportSubtitleList.Rows.Count ; i++)
            {
                nextbetime = (DateTime)Instance.exportSubtitleList.Rows[i][3];
                if (nextbetime > actual && actual.Second != nextbetime.Second )
                    return nextbetime;
            }
            return DateTime.MaxValue;
        }

        public DateTime GetNextSubtitleTime = DateTime.MinValue;

        //for 24h at least
        public DateTime GetExportActualSubtitlesTime(DateTime actual)
        {
            // Compares only the millisecond parts. With actual at .500 and the last subtitle at
            // .200, the subtitle time is returned; otherwise actual is returned.
            if (actual.Millisecond > Instance.ExportActualTextTime.Millisecond)
                return Instance.ExportActualTextTime;
            else
                return actual;
        }
        public DateTime GetExportActualTime()
        {
            return Instance.ExportActualTextTime;
        }

        /// <summary>
        /// These thin wrappers expose the static parsers without passing a Pos, so they change no
        /// colours or conditions and write nothing.
        /// </summary>
        public string Pos_parser(string o)
        {
            return Posnet.PosnetFrameParser(o);
        }
        public string Thermal_parser(string o)
        {
            return ThermalParser2(o);
        }
        public string ANPRParser_forExport(string message)
        {
            return ANPRParser_ForExport(message);
        }
        public List<string> VideoAnalytics_Parser(string o)
        {
            return VideoAnalyticsParser(o);
        }

        public void SetExportIsNotTransactionExport()
        {
            Instance.ExportIsTransactionExport = false;
        }

        public void SetExportIsTransactionExport()
        {
            Instance.ExportIsTransactionExport = true;
        }

        //change export for search and slaiders
        public bool UpdateCameraSubtitlesToAVIExport(int CameraId, DateTime ExportFrom, DateTime ExportTo)
        {
            // Loads every raw line of the POS linked to CameraId between ExportFrom and ExportTo
            // into exportSubtitleList. A server reads them directly from the database and a client
            // asks its server. It returns false, after showing a message, when the client gets no
            // answer in time or an answer with the wrong columns.
            int PosId = PosDevice.StaticTools.GetPosFromCamera(CameraId);

            if (!Root.IsClientMode)
                Instance.exportSubtitleList = Instance.SearchingByDate("select raw_line.id, raw_line.receipt_id, raw_line.line, raw_line.date_time from raw_line, receipt where raw_line.receipt_id= receipt.id and pos_id =" +
                    PosId.ToString(), ExportFrom, ExportTo).Tables[0];
            else
            {
                // No deviceIp is set, so PosQuestion sends the question to every device.
                // GetPlayback is false, so the reply arrives as a discreet answer that replaces
                // dtable_search.
                PosQuestionPackage pqp = new PosQuestionPackage() { GetPos = false, GetDataTable = true, GetDiscreet = true, GetPlayback = false, GetRecordingExists = false,
                    From = ExportFrom,
                    To = ExportTo,
                    Sql = "select raw_line.id, raw_line.receipt_id, raw_line.line, raw_line.date_time from raw_line, receipt where raw_line.receipt_id= receipt.id and pos_id =" +
                    PosId.ToString()};
                Instance.DatagridSearchingChanged = false;
                Instance.PosQuestion(pqp);
                double time = 0.0;
                // Polls every 100 ms for up to about 15 seconds, roughly 150 polls.
                while (true)
                {
                    if (Instance.DatagridSearchingChanged || time > 15)
                        break;
                    Thread.Sleep( 100 );
                    time += 0.1;
                }
                if (time > 15)
                {
                    NMessageBox.ShowF(Static.StaticTexts.text_posButtonSearchingNoResponse);
                    return false;
                }
                // The answer is accepted only when its first four columns are ID, RECEIPT_ID, LINE
                // and DATE_TIME, the shape GetExportedLine reads by position. An answer with no
                // tables leaves the old list in place and still returns true.
                if (Instance.dtable_search.Tables.Count > 0)
                    if (Instance.dtable_search.Tables[0].Columns[0].ColumnName == "ID" &&
                        Instance.dtable_search.Tables[0].Columns[1].ColumnName == "RECEIPT_ID" &&
                        Instance.dtable_search.Tables[0].Columns[2].ColumnName == "LINE" &&
                        Instance.dtable_search.Tables[0].Columns[3].ColumnName == "DATE_TIME")
                        Instance.exportSubtitleList = Instance.dtable_search.Tables[0];
                    else
                    {
                        NMessageBox.ShowF(Static.StaticTexts.text_posExportError);
                        return false;
                    }
                Instance.DatagridSearchingChanged = false;
                Instance.DatagridSearchingChanged = false;
            }
            return true;
        }
        /// <summary>
        /// On a client, removes every POS of the given server and every POS that has no server.
        /// </summary>
        public void ClearPosList(string ip)
        {
            if (Root.IsClientMode)
                Instance.PosList.RemoveAll(e => e.ServerIp == ip || e.ServerIp == null);
        }

        /// <summary>
        /// Stores the scenario on Instance; the field starts at -1.
        /// </summary>
        public void SetScenario(int scen)
        {
            Instance.Scenario = scen;
        }

        public int GetScenario()
        {
            return Instance.Scenario;
        }

        /// <summary>
        /// Writes the colour on Instance; reading it back through GetColor forces full opacity.
        /// </summary>
        public void SetColor(Color c)
        {
            Instance.line_color = c;
        }

        [XmlIgnore]
        public Color HeaderlineColor
        {
            get
            {
                // An empty colour falls back to Aqua, and the fallback is stored.
                if(headerline_color.IsEmpty)
                    headerline_color = Color.Aqua;
                return headerline_color;
            }
            set
            {
                headerline_color = value;
            }
        }
        /// <summary>
        /// Forces alpha to 255 and stores the result back. For example, ARGB 0,255,0,0 becomes
        /// 255,255,0,0.
        /// </summary>
        public Color GetColor()
        {
            line_color = Color.FromArgb(255, line_color);
            return line_color;
        }

        /// <summary>
        /// Builds the NUMBER-OK text from the parts the Pos has selected, in a fixed order: date
        /// and time, status, plate, country, access, zone, confidence, direction and description.
        /// </summary>
        [Obsolete]
        private static string OKPlate_BuildTextToShow(ANPR_message anprMessage, Pos pos, string state)
        {
            string textToDisplay = "";

            if (pos.NumberOkDateAndTimeSelected)
            {
                DateTime StartDate = new DateTime(1970, 1, 1, 0, 0, 0, 0);
                // TimeStampInMilisecId is added to the Unix epoch as milliseconds, rounded to
                // whole seconds, and shown in local time. Math.Round rounds halves to even, so
                // 1500 ms and 2500 ms both give 2 s.
                StartDate = StartDate.AddSeconds(System.Math.Round(System.Convert.ToInt64(anprMessage.TimeStampInMilisecId) / 1000.0));
                DateTime dateTime = StartDate.ToLocalTime();
                textToDisplay = textToDisplay + pos.NumberOkDateAndTimeText + " " + dateTime.ToLongDateString() + " " + dateTime.ToLongTimeString() + " ";
            }
            if (pos.NumberOkStatusSelected)
                textToDisplay = textToDisplay + pos.NumberOkStatusText + " " + state + "  ";
            if (pos.NumberOkPlateSelected)
                textToDisplay = textToDisplay + pos.NumberOkPlateText + " " + anprMessage.plate + "  ";
            if (pos.NumberOkCountrySelected)
                textToDisplay = textToDisplay + pos.NumberOkCountryText + " " + anprMessage.country + "  ";
            if (pos.NumberOkAccessSelected)
                textToDisplay = textToDisplay + pos.NumberOkAccessText + " " + anprMessage.access + "  ";
            // ZoneIndex is shown one-based, so "0" appears as 1. A non-numeric value throws out of
            // ANPRMessageParser, because this call is outside its try.
            if (pos.NumberOkZoneSelected)
                textToDisplay = textToDisplay + pos.NumberOkZoneText + " " + (int.Parse(anprMessage.ZoneIndex) + 1).ToString() + "  ";
            if (pos.NumberOkConfidenceSelected)
                textToDisplay = textToDisplay + pos.NumberOkConfidenceText + " " + anprMessage.PlateConfidenceInPercent.ToString() + "%  ";
            if (pos.NumberOkDirectionSelected)
                textToDisplay = textToDisplay + pos.NumberOkDirectionText + " " + anprMessage.CarDirection + "  ";
            if (pos.NumberOkDescriptionSelected)
                textToDisplay = textToDisplay + pos.NumberOkDescriptionText + " " + anprMessage.EtalonDescription + "  ";

            return textToDisplay;
        }
        /// <summary>
        /// Turns the Pos red for a NUMBER-OK read when colouring is enabled and the read passes the
        /// same access, direction, plate and country gates that PlateEvent applies to conditions.
        /// </summary>
        [Obsolete]
        private static void NumberOK_OSDColor(Pos pos, ANPR_message aNPRData)
        {
            bool checkedAccessForUsa = true;
            if (pos.NumberOkColorsAccessValue == NumberOkAccessor.USA)
                checkedAccessForUsa = false;

            bool checkedDirectionForUsa = true;
            if (pos.NumberOkColorsDirectionValue == NumberOkDirection.NotSpecified)
                checkedDirectionForUsa = false;

            if (pos.NumberOkColorsEnabledValue)
                if ( (!checkedAccessForUsa || pos.NumberOkColorsAccessValue == aNPRData.Accessor) &&
                    (!checkedDirectionForUsa || pos.NumberOkColorsDirectionValue == aNPRData.nod) )
                    if ( (PosDevice.StaticTools.IsSourcMatchTextCondition(aNPRData.plate, pos.NumberOkColorsPlateValue))|| 
                        (pos.NumberOkColorsPlateValue.Length == 0))
                        if ( (PosDevice.StaticTools.IsSourcMatchTextCondition(aNPRData.country, pos.NumberOkColorsCountryValue))|| 
                            (pos.NumberOkColorsCountryValue.Length == 0))
                            pos.color = Color.Red;
            
        }


        /// <summary>
        /// Takes a new receipt id, queues one raw_line insert per buffered line under that id, and
        /// clears the buffer so the next transaction starts empty. The returned id is what
        /// SaveThermalTransactionToDB receives, so the receipt and its raw lines share it. Locking
        /// on o keeps two calls with the same lock object from interleaving.
        /// </summary>
        public static int SaveThermalRaw_line_to_DB(List<Receipt_line_and_date> receipt, object o)
        {
            int index = 0;
            lock (o)
            {
                index = Instance.GetDBReceiptIndex();

                // A null buffer is treated as empty and still uses up an id.
                if (receipt == null)
                    receipt = new List<Receipt_line_and_date>();
                foreach (var line in receipt)
                    if (Instance.SQLBuffer != null)
                        Instance.SQLBuffer.Add("INSERT INTO raw_line (receipt_id, line, date_time) VALUES (" + 
                            index.ToString() + ",'" + SqlText(line.Line) + "','" + line.Date.ToString(PosDevice.StaticTools.FullDateAndTimeFormat) + "');");
                receipt.Clear();
            }
            return index;
        }

        /// <summary>
        /// Queues the receipt row, of type 10 and stamped with the first sale line's time or with
        /// now when there are no lines. It then queues one thermal_sale row per line, each
        /// repeating the transaction totals, and finally the payments and discounts, all under
        /// index. The statements run only when SQLWriter reaches them, in queue order.
        /// </summary>
        public static void SaveThermalTransactionToDB(int index, ThermalTransaction thermal_transaction, long Id, string Name)
        {
            if (Instance.SQLBuffer != null)
            {
                if (thermal_transaction.Line.Count > 0)
                    Instance.SQLBuffer.Add("INSERT INTO receipt (id,receipt_name,receipt_type, pos_id,pos_name, date_time) VALUES (" 
                        + index.ToString() + ",'" + SqlText(Static.StaticTexts.text_PosGridSaleSale) + "',10," + Id.ToString() + ",'" + 
                        SqlText(Name) + "','" + thermal_transaction.Line[0].timeStamp.ToString(PosDevice.StaticTools.FullDateAndTimeFormat) + "')");
                else
                    Instance.SQLBuffer.Add("INSERT INTO receipt (id,receipt_name,receipt_type, pos_id,pos_name, date_time) VALUES (" + 
                        index.ToString() + ",'" + SqlText(Static.StaticTexts.text_PosGridSaleSale) + "',10," + Id.ToString() + ",'" + 
                        SqlText(Name) + "','" + DateTime.Now.ToString(PosDevice.StaticTools.FullDateAndTimeFormat) + "')");
            }

            //first column -watch out!!! carefull thermal column documentation and xml analyzer of old appserver
            for (int i = 0; i < thermal_transaction.Line.Count; i++)
            {
                if (Instance.SQLBuffer != null)
                    Instance.SQLBuffer.Add("INSERT INTO thermal_sale(" +
                "receipt_id," +
                "towar_nazwa, " +
                "towar_ilosc," +
                "towar_cena," +
                "towar_wartosc," +
                "rabat_typ, " +
                "rabat_opis," +
                "rabat_wartosc   ," +
                "towar_ptu, " +
                "towar_storno," +
                "kasa," +
                "kasjer," +
                "total, " +
                "wplata," +
                "reszta, " +
                "paragon_anulowany," +
                "nr_systemowy," +
                "date_time" +
                ") VALUES(" +
                index.ToString() + ",'" +
                SqlText(thermal_transaction.Line[i].towar_nazwa) + "'," +
                SqlNumber(thermal_transaction.Line[i].towar_ilosc) + "," +
                SqlNumber(thermal_transaction.Line[i].towar_cena) + "," +
                SqlNumber(thermal_transaction.Line[i].towar_wartosc) + ",'" +
                SqlText(thermal_transaction.Line[i].towar_rabat_typ) + "','" +
                SqlText(thermal_transaction.Line[i].towar_rabat_opis) + "'," +
                SqlNumber(thermal_transaction.Line[i].towar_rabat_wartosc) + ",'" +

                SqlText(thermal_transaction.Line[i].towar_ptu) + "','" +
                thermal_transaction.Line[i].storno.ToString() + "','" +
                SqlText(thermal_transaction.kasa) + "','" +
                SqlText(thermal_transaction.kasjer) + "'," +
                SqlNumber(thermal_transaction.total) + "," +
                SqlNumber(thermal_transaction.wplata) + "," +
                SqlNumber(thermal_transaction.reszta) + ",'" +
                thermal_transaction.anulow.ToString() + "','" +
                SqlText(thermal_transaction.nr_sys.ToString()) + "','" +
                thermal_transaction.Line[i].timeStamp.ToString(PosDevice.StaticTools.FullDateAndTimeFormat) +
                "');");
            }

            // A transaction without payments gets one cash payment of wplata, so every saved
            // receipt has at least one payment row.
            if (thermal_transaction.Payments.Count == 0)
                thermal_transaction.Payments.Add(new ThermalPayment("0", ThermalTextAndDataConverters.getPaymentType("0"), thermal_transaction.wplata));

            for (int i = 0; i < thermal_transaction.Payments.Count; i++)
            {
                Instance.SQLBuffer.Add("INSERT INTO thermal_platnosci(receipt_id,nazwa_formy_platnosci, typ_formy_platnosci, kwota_formy_platnosci) VALUES(" +
                    index.ToString() + ",'" +
                    SqlText(thermal_transaction.Payments[i].platnosc_nazwa) + "'," +
                    SqlNumber(Convert.ToString(thermal_transaction.Payments[i].platnos_forma, CultureInfo.InvariantCulture)) + ",'" +
                    SqlText(thermal_transaction.Payments[i].platnosc_wartosc) + "');");
            }
            for (int i = 0; i < thermal_transaction.Discounts.Count; i++)
            {
                Instance.SQLBuffer.Add("INSERT INTO thermal_rabaty(receipt_id,typ_rabatu, kwota_rabatu) VALUES(" +
                    index.ToString() + "," +
                    SqlNumber(Convert.ToString(thermal_transaction.Discounts[i].rabat_rodzaj, CultureInfo.InvariantCulture)) + ",'" +
                    SqlText(thermal_transaction.Discounts[i].rabat_wartosc) + "');");
            }
        }

        /// <summary>
        /// Doubles single quotes for use inside a quoted SQL literal, so O'Neil becomes O''Neil.
        /// Null stays null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Gives a numeric literal when the text parses under the invariant culture: "12.50" stays
        /// 12.50 and "1e3" becomes 1000. Anything else becomes a quoted text literal. "12,50" fails
        /// because Float does not allow a thousands separator, and null becomes ''.
        /// </summary>
        private static string SqlNumber(string value)
        {
            if (decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out decimal number))
                return number.ToString(CultureInfo.InvariantCulture);
            return "'" + SqlText(value) + "'";
        }


        /// <summary>
        /// Queue length, sampled about once a second by SQLWriter.
        /// </summary>
        [NonSerializedAttribute]
        public static int SqlBufferState = 0;
        /// <summary>
        /// Number of statements executed in the last one-second sample; for example, it is 250
        /// after a second in which 250 inserts ran.
        /// </summary>
        [NonSerializedAttribute]
        public static int SqlSpeedState = 0;
        /// <summary>
        /// Queue of SQL statements built by the parsers and save helpers. SQLWriter executes them
        /// in order, one at a time.
        /// </summary>
        [NonSerializedAttribute]
        public SynchronizedCollection<string> SQLBuffer = new SynchronizedCollection<string>();
        /// <summary>
        /// Sole consumer of SQLBuffer. It executes the head statement on pdb and removes it, and it
        /// never ends. While statements are waiting it pauses 1 ms between them; when the queue is
        /// empty it checks every 30 ms.
        /// </summary>
        private void SQLWriter()
        {
            int count = 0;
            DateTime time = DateTime.Now;
            while (true)
            {
                if (SQLBuffer.Count > 0)
                {
                    try
                    {
                        lock (nnn)
                        {
                            if (SQLBuffer[0] == null)
                                SQLBuffer.RemoveAt(0);
                            else
                            {
                                Instance.pdb.ExecuteCommand(SQLBuffer[0]);
                                SQLBuffer.RemoveAt(0);
                                count++;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // If a statement fails while the database is connected, it is dropped so
                        // it cannot block the rest. With no connection it stays for another try,
                        // unless more than 1000 statements have built up, in which case everything
                        // is discarded. Failures are logged when PosLogger is on.
                        if (Instance.pdb != null && Instance.pdb.IsConnected() && SQLBuffer.Count > 0)
                            SQLBuffer.RemoveAt(0);
                        else if (SQLBuffer.Count > 1000)
                            SQLBuffer.Clear();
                        if (Root.Setup.PosLogger) Root.LogSystemObject.AddLogException(" operation: SQl buffer limit reached  exception:" + ex?.ToString());
                    }

                    // The statistics are refreshed about once a second and only while statements
                    // are waiting, so they keep their last values when the queue is empty.
                    if (time.AddMilliseconds(1000) <= DateTime.Now)
                    {
                        time = DateTime.Now;
                        SqlBufferState = SQLBuffer.Count;
                        SqlSpeedState = count;
                        count = 0;
                    }
                }
                if (SQLBuffer.Count > 0)
                    Thread.Sleep(1);
                else
                    Thread.Sleep(30);
            }
        }

    }
}
