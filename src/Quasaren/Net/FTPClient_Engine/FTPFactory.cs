/*
 * Implements an FTP client over raw TCP sockets, and the same object holds the FTP connection
 * settings that are saved and shared through a lazily loaded singleton. One control socket carries
 * the commands. SendCommand writes a CRLF-terminated line, and ReadReply and ReadLine parse the
 * reply into retValue (the three-digit code) and reply (the line's text), which every caller
 * inspects right after. Operations that need a data channel first get a passive-mode connection
 * from CreateDataSocket, then send the transfer command, stream through the shared buffer, close
 * the data socket and read the completion reply. Each public operation logs in first when not
 * logged in, and failures go to the Message event and the log system rather than being thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Windows.Forms;
using System.IO;
using System.Net;
using Quasaren.Common.Static;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Vss.Enums;
using Quasaren.Common.Interfaces;
using static Quasaren.Vss.Configuration;

namespace Quasaren.Net.FTPClient_Engine
{
    using Root = global::Quasaren.Common.Root;
    [Serializable]
    public class FTPFactory : ISaveSettings, IConfigurationSave
    {
        public delegate void FTPClientEventHandler(FTPClientEventArgs e);
        /// <summary>
        /// Size of the shared transfer buffer; it is assigned in the static constructor rather than
        /// at its declaration.
        /// </summary>
        [field: NonSerialized()]
        private static int BLOCK_SIZE;
        static FTPFactory()
        {
            // This must run before Instance is read on the next line: reading Instance may
            // construct an FTPFactory, whose buffer initializer reads BLOCK_SIZE, and at zero that
            // buffer would be empty.
            BLOCK_SIZE = 512;
            // Reading Instance here loads the saved settings as soon as the class is first used.
            System.Diagnostics.Trace.WriteLine("Load FTP settings: " + Instance);
        }
        static FTPFactory instance = null;
        /// <summary>
        /// Uses the settings stored under FTPClientSettings when Storage.Load succeeds, otherwise a
        /// new default instance; either result is cached and returned on every later call.
        /// </summary>
        public static FTPFactory Instance
        {
            get
            {
                if (instance == null)
                {
                    FTPFactory newSettings;
                    if (Storage.Load<FTPFactory>(@"FTPClientSettings", out newSettings))
                    {
                        instance = newSettings;
                    }
                    else
                    {
                        instance = new FTPFactory();
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Byte count of the most recent socket receive or file read, shared by every transfer loop
        /// in the class.
        /// </summary>
        int bytes;
        /// <summary>
        /// Control connection: null until Login and again after Cleanup, and while it is null
        /// SendCommand sends nothing.
        /// </summary>
        [field: NonSerialized()]
        Socket clientSocket = null;
        string remoteHost = "";
        string rootFolder = "";
        public string RemotePass
        {
            get { return remotePass; }
            set { remotePass = value; }
        }
        public string RemoteUser
        {
            get { return remoteUser; }
            set { remoteUser = value; }
        }
        /// <summary>
        /// When no directory has been set, falls back to rootFolder and stores it into remotePath,
        /// then appends pathFromRoot with Path.Combine. For example, rootFolder "data" and
        /// pathFromRoot "cam1" give "data\cam1" on Windows, while a rooted pathFromRoot replaces
        /// the base entirely.
        /// </summary>
        public string RemotePath
        {
            get
            {
                if (string.IsNullOrWhiteSpace(remotePath))
                {
                    remotePath = rootFolder;
                }
                return System.IO.Path.Combine(remotePath, pathFromRoot);

            }
        }
        public string RootFolder
        {
            get { return rootFolder; }
            set { rootFolder = value; }
        }
        public string PathFromRoot
        {
            get { return pathFromRoot; }
            set { pathFromRoot = value; }
        }
        public string RemoteHost
        {
            get { return remoteHost; }
            set { remoteHost = value; }
        }
        public int RemotePort
        {
            get { return remotePort; }
            set { remotePort = value; }
        }
        /// <summary>
        /// Write-only switch. When true, Login reports the USER line and a masked PASS line,
        /// Download reports its seek, and ReadLine reports every line of a reply.
        /// </summary>
        public bool Debug
        {
            set { debug = value; }
        }

        /// <summary>
        /// Code of the last reply, or -1 when a reply could not be read or parsed or a send failed.
        /// </summary>
        int retValue;
        string remotePass = "";
        bool debug;
        string remoteUser = "";
        int remotePort = 21;
        /// <summary>
        /// Set only at the end of a successful Login and cleared by Cleanup; every operation checks
        /// it to decide whether to log in first.
        /// </summary>
        bool logined;
        /// <summary>
        /// Full last reply line including its code, usually with a trailing '\r'; callers pass
        /// reply.Substring(4) on as the message text.
        /// </summary>
        string reply = "";
        /// <summary>
        /// One 512-byte buffer is shared by control-reply reads and both transfer directions, so an
        /// instance runs one operation at a time.
        /// </summary>
        byte[] buffer = new byte[BLOCK_SIZE];
        /// <summary>
        /// Excluded from runtime serialization, which is why Login assigns it again before using
        /// the connection.
        /// </summary>
        [field: NonSerialized()] System.Text.Encoding ASCII = System.Text.Encoding.ASCII;
        /// <summary>
        /// Directory of the last successful CWD; it is excluded from runtime serialization but
        /// still compared by Equals and copied by Clone and CopyTo.
        /// </summary>
        [field: NonSerialized()] string remotePath = "";
        string pathFromRoot = "";
        /// <summary>
        /// Receives every status, error and debug line the client produces.
        /// </summary>
        public event FTPClientEventHandler Message;


        /// <summary>
        /// Calls subscribers synchronously on the calling thread and does nothing when there are
        /// none.
        /// </summary>
        public void OnMessage(FTPClientEventArgs e)
        {
            if (Message != null)
                Message(e);
        }
        /// <summary>
        /// FTP Constructor
        /// </summary>
        public FTPFactory()
        {
            // A new instance starts logged out on port 21; no connection is opened until Login.
            remotePort = 21;
            debug = false;
            logined = false;
        }

        /// <summary>
        /// Get The Remote Directory List. 
        /// </summary>
        /// <returns> 
        /// The List of FILES in active Remote (FTP) Directory
        /// </returns>
        public string[] GetFileList(string mask)
        {
            string[] result = null;
            if (!logined)
            {
                Login();
            }
            // PASV must succeed before NLST so the server is listening for the data connection; if
            // it fails, an empty array is returned and NLST is never sent.
            Socket cSocket = CreateDataSocket();
            if (cSocket == null)
            {
                return new string[0];
            }
            SendCommand("NLST " + mask);
            // 150 or 125 mean the listing is starting; any other code is only reported, and the
            // receive loop below still runs.
            if (!(retValue == 150 || retValue == 125))
            {
                Root.LogSystemObject.AddLogException("FTP: retValue = " + retValue.ToString() + " Reply: " + reply);
                OnMessage(new FTPClientEventArgs(reply.Substring(4)));
            }
            string msg = "";
            // Reads until the server closes the data connection, which shows up as a zero-byte
            // receive.
            do
            {
                bytes = cSocket.Receive(buffer, buffer.Length, 0);
                msg += ASCII.GetString(buffer, 0, bytes);
            } while (bytes > 0);
            // Entries are split on '\n' only, so each may keep a trailing '\r', and a listing that
            // ends in a newline yields a final empty string.
            result = msg.Split('\n');

            // The data socket is closed before the 226 completion reply is read from the control
            // connection.
            cSocket.Close();

            ReadReply();
            if (retValue != 226)
            {
                
                OnMessage(new FTPClientEventArgs(reply.Substring(4)));
                Root.LogSystemObject.AddLogException("FTP: retValue = " + retValue.ToString() + " Reply: " + reply);
            }
            return result;
        }
        /// <summary>
        /// Get The file size
        /// </summary>
        /// <returns> 
        /// File Size in bytes
        /// </returns>
        public long GetFileSize(string fileName)
        {
            if (!logined)
            {
                Login();
            }
            // A 213 reply carries the size after the code, and Int64.Parse accepts the trailing
            // '\r' that ReadLine leaves, so "213 1024\r" gives 1024. Any other code yields 0,
            // which Upload treats as nothing to resume.
            SendCommand("SIZE " + fileName);
            long size = 0;

            if (retValue == 213)
            {
                size = Int64.Parse(reply.Substring(4));
            }
            else
            {
                Root.LogSystemObject.AddLogException("FTP: retValue = " + retValue.ToString() + " Reply: " + reply);
                OnMessage(new FTPClientEventArgs(reply.Substring(4)));
            }
            return size;
        }
        /// <summary>
        /// Login to the remote server
        /// </summary>
        public string Login()
        {

            // Assigned again because the field is NonSerialized, so an instance restored by
            // runtime serialization would otherwise hold null.
            ASCII = System.Text.Encoding.ASCII;

            // Each Login opens a new IPv4 TCP control socket.
            clientSocket = new Socket(AddressFamily.InterNetwork,
            SocketType.Stream, ProtocolType.Tcp);

            try
            {
                // Connects to the first address the host name resolves to; any failure to resolve
                // or connect returns the connection-failure text instead of "OK".
                IPEndPoint serverAddress = new IPEndPoint(Dns.Resolve(remoteHost).AddressList[0], remotePort);
                clientSocket.Connect(serverAddress);
            }
            catch (Exception )
            {
                OnMessage(new FTPClientEventArgs(StaticTexts.text_couldentContectToRemoteServer));
                Root.LogSystemObject.AddLogException("FTP: " + StaticTexts.text_couldentContectToRemoteServer);
                Root.LogSystemObject.AddLogApplication(
                    StaticTexts.text_ftpError + ": " + StaticTexts.text_couldentContectToRemoteServer,
                    Priority.High, LogType.FTP, Root.BaseQuasarenRoot.CurrentLogin, null);

                return StaticTexts.text_couldentContectToRemoteServer;
            }
            // The server greeting is expected to be 220.
            ReadReply();
            // After a bad greeting, Close sends QUIT and sets the socket to null, so the USER
            // command below is not sent and the code left by QUIT decides the next branch.
            if (retValue != 220)
            {
                Close();
                OnMessage(new FTPClientEventArgs(reply.Substring(4)));
                Root.LogSystemObject.AddLogException("FTP: retValue = " + retValue.ToString() + " Reply: " + reply);
            }
            if (debug)
            {
                OnMessage(new FTPClientEventArgs("USER " + remoteUser));
            }
            SendCommand("USER " + remoteUser);


            // 331 asks for a password, and 230 means the user is logged in without one.
            if (!(retValue == 331 || retValue == 230))
            {
                Cleanup();
                OnMessage(new FTPClientEventArgs(reply.Substring(4)));
                Root.LogSystemObject.AddLogException("FTP: Login error. RetValue = " + retValue.ToString() + " Reply: " + reply);
                Root.LogSystemObject.AddLogApplication(
                    StaticTexts.text_ftpError + ": " + StaticTexts.text_invalidLogin,
                    Priority.High, LogType.FTP, Root.BaseQuasarenRoot.CurrentLogin, null);
                return reply.Substring(4);
            }
            // PASS is sent only after a 331; a 230 skips it.
            if (retValue != 230)
            {
                if (debug)
                {
                    // Debug output shows a mask instead of the password.
                    OnMessage(new FTPClientEventArgs("F T P:  PASS xxx"));
                }
                SendCommand("PASS " + remotePass);
                // 230, 202 and 220 are all accepted as a successful password step.
                if (!(retValue == 230 || retValue == 202 || retValue == 220))
                {
                    Cleanup();
                    OnMessage(new FTPClientEventArgs(reply.Substring(4)));
                    Root.LogSystemObject.AddLogException("FTP: Password error. RetValue = " + retValue.ToString() + " Reply: " + reply);
                    Root.LogSystemObject.AddLogApplication(
                        StaticTexts.text_ftpError + ": " + StaticTexts.text_invalidPassword,
                        Priority.High, LogType.FTP, Root.BaseQuasarenRoot.CurrentLogin, null);
                    return reply.Substring(4);
                }
            }
            
            // Setting the flag only after USER/PASS succeed means later operations log in on first
            // use.
            logined = true;
            OnMessage(new FTPClientEventArgs("Connected to " + remoteHost));


            // Reading RemotePath may fill remotePath from rootFolder. basePath keeps that value
            // because Chdir and CreateAndChangeDir overwrite remotePath with the last directory
            // they entered. Restoring it keeps the next RemotePath read from appending
            // pathFromRoot a second time, as in "data\cam1\cam1".
            if (!string.IsNullOrWhiteSpace(RemotePath))
            {
                string basePath = remotePath;
                // 550 means the directory is missing, so it is built one backslash-separated
                // segment at a time.
                if (Chdir(RemotePath) == 550)
                {
                    bool created = CreateAndChangeDir(RemotePath);
                    remotePath = basePath;
                    if (!created)
                    {
                        OnMessage(new FTPClientEventArgs(StaticTexts.text_cantCreate + " " + RemotePath));
                        Root.LogSystemObject.AddLogException(StaticTexts.text_cantCreate + " " + RemotePath);
                        Root.LogSystemObject.AddLogApplication(
                            StaticTexts.text_ftpError + ": " + StaticTexts.text_cantCreateDirectoryInSpecifiedLocation,
                            Priority.High, LogType.FTP, Root.BaseQuasarenRoot.CurrentLogin, null);
                        return StaticTexts.text_cantCreate + " " + RemotePath;
                    }
                }
                else
                {
                    // For any reply other than 550, the base path is restored and an application
                    // log entry is written.
                    remotePath = basePath;
                    Root.LogSystemObject.AddLogApplication(
                            StaticTexts.text_ftpError + ": " + StaticTexts.text_directoryNotExists,
                            Priority.High, LogType.FTP, Root.BaseQuasarenRoot.CurrentLogin, null);
                }
            }
            // The literal "OK" is the success marker that Test compares against; every failure
            // path returns a message text instead.
            return "OK";
        }




        /// <summary>
        /// Set Binary Mode for download.
        /// </summary>
        public void SetBinaryMode(bool mode)
        {
            if (mode)
            {
                SendCommand("TYPE I");
            }
            else
            {
                SendCommand("TYPE A");
            }
            if (retValue != 200 && reply != null)
            {
                
                OnMessage(new FTPClientEventArgs(reply.Substring(4)));
                Root.LogSystemObject.AddLogException("FTP: retValue = " + retValue.ToString() + " Reply: " + reply);
            }
        }
        /// <summary>
        /// Download a file
        /// </summary>
        public void Download(string remFileName)
        {
            // The empty local name tells the full overload to reuse the remote name.
            Download(remFileName, "", false);
        }
        /// <summary>
        /// Download a file
        /// </summary>
        public void Download(string remFileName, bool resume)
        {
            Download(remFileName, "", resume);
        }
        /// <summary>
        /// Download a file  /// </summary>
        public void Download(string remFileName, string locFileName)
        {
            Download(remFileName, locFileName, false);
        }
        /// <summary>
        /// Download a remote file to a  local file  /// </summary>
        public void Download(string remFileName, string locFileName, bool resume)
        {
            if (!logined)
            {
                Login();
            }
            SetBinaryMode(true);
            OnMessage(new FTPClientEventArgs("F T P: Downloading file " + remFileName + " from " + remoteHost + "/" + RemotePath));
            // An empty local name saves under the remote name, relative to the process's current
            // directory.
            if (locFileName.Equals(""))
            {
                locFileName = remFileName;
            }
            // The file is created first so that FileMode.Open below does not fail when resuming a
            // file that does not exist yet.
            if (!File.Exists(locFileName))
            {
                File.Create(locFileName).Close();
            }
            // Resume opens the file and keeps its contents; otherwise Create truncates it.
            FileStream output = new
                FileStream(locFileName, resume ? FileMode.Open : FileMode.Create);
            // The passive data connection is opened before REST and RETR, because the server has
            // to be in passive mode before the transfer command.
            Socket cSocket = CreateDataSocket();
            if (cSocket == null)
            {
                output.Close();
                return;
            }
            long offset = 0;
            // The local file length is the restart point; for example, a 4096-byte partial file
            // sends "REST 4096".
            if (resume)
            {
                offset = output.Length;

                if (offset > 0)
                {
                    SendCommand("REST " + offset);
                    // With offset reset to zero, no seek happens and writing starts at position 0
                    // of the opened file.
                    if (retValue != 350)
                    {
                        //Resuming not supported
                        OnMessage(new FTPClientEventArgs("F T P: " + reply.Substring(4)));
                        Root.LogSystemObject.AddLogException("FTP: retValue = " + retValue.ToString() + " Reply: " + reply);
                        offset = 0;
                    }
                }
                if (offset > 0)
                {
                    if (debug)
                    {
                        OnMessage(new FTPClientEventArgs("F T P: seeking to " + offset));
                    }
                    long npos = output.Seek(offset, SeekOrigin.Begin);
                    OnMessage(new FTPClientEventArgs("F T P: new pos=" + npos));
                }

            }
            // RETR must be answered with 150 or 125 before any data is read; otherwise the local
            // file is closed and nothing is received.
            SendCommand("RETR " + remFileName);
            if (!(retValue == 150 || retValue == 125))
            {
                OnMessage(new FTPClientEventArgs(reply.Substring(4)));
                output.Close();
                return;
            }
            Root.LogSystemObject.AddLogException("FTP: retValue = " + retValue.ToString() + " Reply: " + reply);
            
            // Writes each received chunk until the server closes the data connection and Receive
            // returns 0.
            do
            {
                bytes = cSocket.Receive(buffer, buffer.Length, 0);
                output.Write(buffer, 0, bytes);
            } while (bytes > 0);

            // The file and the data socket are closed before the completion reply, 226 or 250, is
            // read from the control connection.
            output.Close();

            if (cSocket.Connected)
            {
                cSocket.Close();
            }
            ReadReply();
            if (!(retValue == 226 || retValue == 250))
            {
                OnMessage(new FTPClientEventArgs(reply.Substring(4)));
                Root.LogSystemObject.AddLogException("FTP: retValue = " + retValue.ToString() + " Reply: " + reply);
                return;
            }

        }
        /// <summary>
        /// Upload a file.
        /// </summary>
        public bool Upload(string fileName)
        {
            return Upload(fileName, false);
        }
        /// <summary>
        /// Upload a file with resume option
        /// </summary>
        public bool Upload(string fileName, bool resume)
        {
            if (!logined)
            {
                Login();
            }


            // PASV is issued before any REST or STOR; without a data connection the upload returns
            // false and nothing is sent.
            Socket cSocket = CreateDataSocket();
            if (cSocket == null)
            {
                return false;
            }
            long offset = 0;

            // Resume queries the remote size of fileName exactly as passed, while STOR below sends
            // only the part after the last backslash; any exception leaves the offset at 0.
            if (resume)
            {
                try
                {
                    SetBinaryMode(true);
                    offset = GetFileSize(fileName);
                }
                catch (Exception )
                {
                    offset = 0;
                }
            }
            // The server must accept REST with 350 before STOR; a refusal ends the upload with
            // false.
            if (offset > 0)
            {
                SendCommand("REST " + offset);
                if (retValue != 350)
                {
                    //Remote server may not support resuming.
                    offset = 0;
                    OnMessage(new FTPClientEventArgs(reply.Substring(4)));
                    Root.LogSystemObject.AddLogException("FTP: retValue = " + retValue.ToString() + " Reply: " + reply);
                    return false;
                }
            }
            // STOR needs 125 or 150 before bytes are sent; the remote name drops the local
            // directory part.
            SendCommand("STOR " + GetFileName(fileName));
            if (!(retValue == 125 || retValue == 150))
            {
                OnMessage(new FTPClientEventArgs(reply.Substring(4)));
                Root.LogSystemObject.AddLogException("FTP: retValue = " + retValue.ToString() + " Reply: " + reply);
                return false;
            }
            try
            {
                // The local file is read from the offset so that only the bytes the server lacks
                // are sent.
                FileStream input = new FileStream(fileName, FileMode.Open);
                if (offset != 0)
                {
                    if (debug)
                    {
                        OnMessage(new FTPClientEventArgs(reply.Substring(4)));
                    }
                    input.Seek(offset, SeekOrigin.Begin);

                }
                OnMessage(new FTPClientEventArgs("Uploading file " + fileName + " to " + RemotePath));
                // Sends 512-byte chunks until Read returns 0 at the end of the file.
                while ((bytes = input.Read(buffer, 0, buffer.Length)) > 0)
                    cSocket.Send(buffer, bytes, 0);
                input.Close();
            }
            catch (Exception ex)
            {
                // A failure while reading or sending is logged but not returned; the completion
                // reply below still decides the result.
                string info = "";
                if (ex is FileNotFoundException)
                {
                    info = "FileNotFoundException";
                }
                Root.LogSystemObject.AddLogException("FTP: " + info + " Exceptio info \n" + ex.ToString());
                Root.LogSystemObject.AddLogApplication(
                    StaticTexts.text_ftpError + ": " + StaticTexts.text_uploadError,
                    Priority.High, LogType.FTP, Root.BaseQuasarenRoot.CurrentLogin, null);
                
            }
            // Closing the data socket marks end of file for the server, which then sends the
            // completion reply that ReadReply waits for.
            if (cSocket.Connected)
            {
                cSocket.Close();
            }
            ReadReply();
            if (!(retValue == 226 || retValue == 250))
            {
                OnMessage(new FTPClientEventArgs(reply.Substring(4)));
                Root.LogSystemObject.AddLogException("FTP: retValue = " + retValue.ToString() + " Reply: " + reply);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Get the Name of File from Full Path
        /// </summary>
        string GetFileName(string fileName)
        {

            // Keeps the text after the last backslash, so "C:\data\a.txt" gives "a.txt". A name
            // with no backslash is returned whole, because -1 + 1 is 0.
            return fileName.Substring(fileName.LastIndexOf("\\") + 1);
        }
        /// <summary>
        /// Delete a file from remote FTP Server.
        /// </summary>
        /// <param name="fileName"></param>
        public void DeleteRemoteFile(string fileName)
        {
            if (!logined)
            {
                Login();
            }
            // 250 confirms the deletion; other codes are only reported.
            SendCommand("DELE " + fileName);
            if (retValue != 250)
            {
                OnMessage(new FTPClientEventArgs(reply.Substring(4)));
                Root.LogSystemObject.AddLogException("FTP: retValue = " + retValue.ToString() + " Reply: " + reply);
            }
        }
        /// <summary>
        /// Rename A file on remote FTP Server.
        /// </summary>
        /// <param name="oldFileName"></param>
        ///  <param name="newFileName"></param>
        public void RenameRemoteFile(string oldFileName, string newFileName)
        {
            if (!logined)
            {
                Login();
            }
            // RNTO is sent even when RNFR was not accepted with 350, and each failure is reported
            // separately.
            SendCommand("RNFR " + oldFileName);
            if (retValue != 350)
            {
                OnMessage(new FTPClientEventArgs(reply.Substring(4)));
                Root.LogSystemObject.AddLogException("FTP: retValue = " + retValue.ToString() + " Reply: " + reply);
            }
            SendCommand("RNTO " + newFileName);
            if (retValue != 250)
            {
                OnMessage(new FTPClientEventArgs(reply.Substring(4)));
                Root.LogSystemObject.AddLogException("FTP: retValue = " + retValue.ToString() + " Reply: " + reply);
            }

        }
        /// <summary>
        /// Create a Directory on Remote FTP Server.
        /// </summary>
        /// <param name="dirName"></param>
        public int Mkdir(string dirName)
        {
            if (!logined)
            {
                Login();
            }
            // Returns the raw reply code, where 257 means created; CreateAndChangeDir relies on
            // that value.
            SendCommand("MKD " + dirName);
            if (retValue != 257)
            {
                OnMessage(new FTPClientEventArgs(reply.Substring(4)));
                Root.LogSystemObject.AddLogException("FTP: retValue = " + retValue.ToString() + " Reply: " + reply);
            }
            return retValue;

        }
        /// <summary>
        /// Remove directory from server.
        /// </summary>
        /// <param name="dirName"></param>
        public void Rmdir(string dirName)
        {

            if (!logined)
            {
                Login();
            }
            // 250 confirms the removal; other codes are only reported.
            SendCommand("RMD " + dirName);
            if (retValue != 250)
            {
                OnMessage(new FTPClientEventArgs(reply.Substring(4)));
                Root.LogSystemObject.AddLogException("FTP: retValue = " + retValue.ToString() + " Reply: " + reply);
            }

        }
        public bool CreateAndChangeDir(string dirName)
        {
            // A lone "." returns false before anything is sent.
            if (dirName.Equals("."))
            {
                return false;
            }
            // Segments are split on backslashes and entered in turn relative to the current
            // directory, so "a\b" enters a and then b.
            string[] folderStrings = dirName.Split('\\');
            if (!logined)
            {
                Login();
            }
            foreach (string str in folderStrings)
            {
                // Only 550 triggers creation, and any other failing code moves on to the next
                // segment. A created folder must return 257 from MKD and must not return 550 on
                // the second CWD.
                if (Chdir(str) == 550)//folder doesnt exists
                {
                    if (Mkdir(str) == 257)//create folder
                    {
                        if (Chdir(str) == 550)//change folder
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            // Reached only when every segment was entered or skipped without a 550 that could not
            // be resolved.
            return true;
        }
        /// <summary>
        /// Change Directory on Remote FTP Server.
        /// </summary>
        /// <param name="dirName"></param>
        public int Chdir(string dirName)
        {
            // "." returns -1 without contacting the server.
            if (dirName.Equals("."))
            {
                return -1;
            }
            if (!logined)
            {
                Login();
            }
            SendCommand("CWD " + dirName);
            if (retValue != 250)
            {
                OnMessage(new FTPClientEventArgs(reply.Substring(4)));
                Root.LogSystemObject.AddLogException("FTP: retValue = " + retValue.ToString() + " Reply: " + reply);
            }
            else
            {
                // remotePath records only the argument of the last successful CWD, not a
                // cumulative path.
                remotePath = dirName;
            }
            return retValue;


        }
        /// <summary>
        /// Close Connection  /// </summary>
        public void Close()
        {
            // QUIT is sent only while a control socket exists; Cleanup always runs, so the next
            // operation logs in again.
            if (clientSocket != null)
            {
                SendCommand("QUIT");
            }
            Cleanup();
            OnMessage(new FTPClientEventArgs("Closing.."));
        }
        /// <summary>
        /// Read Reply from SERVER
        /// </summary>
        void ReadReply()
        {
            try
            {
                // The first three characters of the final reply line become retValue. If ReadLine
                // throws, reply keeps its previous text and retValue becomes -1.
                reply = ReadLine();
                retValue = int.Parse(reply.Substring(0, 3));
            }
            catch (Exception)
            {
                retValue = -1;
            }
        }
        /// <summary>
        /// Close Socket Connection
        /// </summary>
        void Cleanup()
        {
            // Closes and drops the control socket and clears the login flag, which makes later
            // SendCommand calls no-ops until Login.
            if (clientSocket != null)
            {
                clientSocket.Close();
                clientSocket = null;
            }
            logined = false;
        }
        /// <summary>
        /// Read complete reply from Socket
        /// </summary>
        string ReadLine()
        {
            string msg = "";
            // Keeps receiving while a read fills the whole 512-byte buffer, and treats a shorter
            // read as the end of the reply.
            do
            {
                bytes = clientSocket.Receive(buffer, buffer.Length, 0);
                msg += ASCII.GetString(buffer, 0, bytes);
            } while (bytes >= buffer.Length);

            // A reply such as "220 ready\r\n" splits into "220 ready\r" and an empty string, so
            // the second-to-last element is the last complete line.
            string[] msgs = msg.Split('\n');

            // Text of two characters or fewer, such as a zero-byte read, falls back to the first
            // element.
            if (msg.Length > 2)
            {
                msg = msgs[msgs.Length - 2];
            }
            else
            {
                msg = msgs[0];
            }
            // A fourth character other than a space, as in the "220-" lines of a multi-line reply,
            // means more lines follow, so it reads again and returns that later line.
            if (!msg.Substring(3, 1).Equals(" "))
            {
                return ReadLine();
            }

            // Every line except the empty tail after the final newline is reported.
            if (debug)
            {
                for (int i = 0; i < msgs.Length - 1; i++)
                {
                    OnMessage(new FTPClientEventArgs(msgs[i]));
                }
            }
            return msg;
        }
        /// <summary>
        /// Send command to server.
        /// </summary>
        /// <param name="command"></param>
        public void SendCommand(string command)
        {
            // With no control socket the call is skipped, and retValue and reply keep their
            // previous values.
            if (clientSocket != null)
            {
                try
                {
                    // CR and LF are stripped and a single CRLF appended, so one call always sends
                    // exactly one command line.
                    string safeCommand = (command ?? "").Replace("\r", "").Replace("\n", "");
                    byte[] cmdBytes = Encoding.ASCII.GetBytes((safeCommand + "\r\n").ToCharArray());
                    clientSocket.Send(cmdBytes, cmdBytes.Length, 0);
                    // Each command reads exactly one reply, which is why callers check retValue
                    // straight after SendCommand.
                    ReadReply();
                }
                catch (Exception ex)
                {
                    // A failed send or read sets retValue to -1 so that callers see a non-success
                    // code.
                    Root.LogSystemObject.AddLogException("FTPEngine: " + ex.ToString());
                    retValue = -1;
                }

            }

        }
        /// <summary>
        /// Create Data Socket
        /// </summary>
        Socket CreateDataSocket()
        {
            // 227 is the passive-mode answer; anything else returns null and callers abandon the
            // operation.
            SendCommand("PASV");
            if (retValue != 227)
            {
                Root.LogSystemObject.AddLogException("FTP: retValue = " + retValue.ToString() + " Reply: " + reply);
                OnMessage(new FTPClientEventArgs(reply.Substring(4)));
                return null;
            }
            // The address and port sit between the parentheses of the 227 reply as six
            // comma-separated numbers.
            int index1 = reply.IndexOf('(');
            int index2 = reply.IndexOf(')');

            string ipData = reply.Substring(index1 + 1, index2 - index1 - 1);

            int[] parts = new int[6];

            int len = ipData.Length;
            int partCount = 0;
            string buf = "";
            // Digits accumulate in buf, and each comma or the final character parses them into the
            // next part; any other character, or an empty number, aborts with null.
            for (int i = 0; i < len && partCount <= 6; i++)
            {

                char ch = char.Parse(ipData.Substring(i, 1));
                if (char.IsDigit(ch))
                    buf += ch;
                else if (ch != ',')
                {

                    OnMessage(new FTPClientEventArgs("Malformed PASV reply: " + reply));
                    Root.LogSystemObject.AddLogException("FTP: Malformed PASV Reply: " + reply);
                    return null;
                }
                if (ch == ',' || i + 1 == len)
                {
                    try
                    {
                        parts[partCount++] = int.Parse(buf);
                        buf = "";
                    }
                    catch (Exception)
                    {
                        OnMessage(new FTPClientEventArgs("Malformed PASV reply: " + reply));
                        Root.LogSystemObject.AddLogException("FTP: Malformed PASV Reply: " + reply);
                        return null;
                    }
                }
            }
            // The port is the fifth number times 256 plus the sixth; for (192,168,1,5,19,137) that
            // is 19*256+137 = 5001.
            int port = (parts[4] << 8) + parts[5];

            Socket s = new Socket(AddressFamily.InterNetwork,
                          SocketType.Stream, ProtocolType.Tcp);

            try
            {
                // The data connection goes to the control connection's remote address, so the
                // first four numbers of the reply are not used.
                IPAddress dataAddress = ((IPEndPoint)clientSocket.RemoteEndPoint).Address;
                IPEndPoint ep = new IPEndPoint(dataAddress, port);
                s.Connect(ep);
            }
            catch (Exception )
            {
                OnMessage(new FTPClientEventArgs("Can't connect to remote server"));
                Root.LogSystemObject.AddLogException("FTP: Couldn't connect to remote server");
                return null;
            }
            // The caller owns the returned socket and closes it after the transfer.
            return s;

        }

        /// <summary>
        /// Two instances are equal when all seven connection settings match, including the password
        /// and remotePath; sockets, login state and subscribers are ignored.
        /// </summary>
        public override bool Equals(object obj)
        {
            if ((obj == null) || !(this.GetType().Equals(obj.GetType())))
            {
                return false;
            }

            FTPFactory ftp = obj as FTPFactory;
            if (ftp == null)
            {
                return false;
            }

            if (ftp.remoteHost != remoteHost)
            {
                return false;
            }
            if (ftp.remotePass != remotePass)
            {
                return false;
            }
            if (ftp.remotePath != remotePath)
            {
                return false;
            }
            if (ftp.remotePort != remotePort)
            {
                return false;
            }
            if (ftp.remoteUser != remoteUser)
            {
                return false;
            }
            if (ftp.rootFolder != rootFolder)
            {
                return false;
            }
            if (ftp.pathFromRoot != pathFromRoot)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Typed overload that compares the same seven settings, without the runtime type check.
        /// </summary>
        public bool Equals(FTPFactory ftp)
        {
            if (ftp == null)
            {
                return false;
            }
            if (ftp.remoteHost != remoteHost)
            {
                return false;
            }
            if (ftp.remotePass != remotePass)
            {
                return false;
            }
            if (ftp.rootFolder != rootFolder)
            {
                return false;
            }
            if (ftp.pathFromRoot != pathFromRoot)
            {
                return false;
            }
            if (ftp.remotePath != remotePath)
            {
                return false;
            }
            if (ftp.remotePort != remotePort)
            {
                return false;
            }
            if (ftp.remoteUser != remoteUser)
            {
                return false;
            }
            return true;
        }
        public override int GetHashCode()
        {
            if (!string.IsNullOrEmpty(remoteHost))
            {
                return base.GetHashCode() ^ remoteHost.GetHashCode();
            }
            return base.GetHashCode();
        }
        /// <summary>
        /// Copies only the connection settings into a new instance, which starts logged out with no
        /// socket and no Message subscribers. A null remotePath on this instance is replaced by an
        /// empty string first.
        /// </summary>
        public FTPFactory Clone()
        {
            FTPFactory numFTP = new FTPFactory();
            numFTP.remoteHost = this.remoteHost;
            numFTP.remotePass = this.remotePass;
            if (this.remotePath == null)
            {
                this.remotePath = "";
            }
            numFTP.remotePath = this.remotePath;
            numFTP.rootFolder = this.rootFolder;
            numFTP.pathFromRoot = this.pathFromRoot;
            numFTP.remotePort = this.remotePort;
            numFTP.remoteUser = this.remoteUser;
            return numFTP;
        }
        /// <summary>
        /// Overwrites the target's settings only; its socket, login state and event subscribers
        /// stay as they were.
        /// </summary>
        public void CopyTo(FTPFactory ftp)
        {
            ftp.remoteHost = this.remoteHost;
            ftp.remotePass = this.remotePass;
            ftp.remotePath = this.remotePath;
            ftp.remotePort = this.remotePort;
            ftp.remoteUser = this.remoteUser;
            ftp.rootFolder = this.rootFolder;
            ftp.pathFromRoot = this.pathFromRoot;
        }
        /// <summary>
        /// Returns a readable outcome: logs in, writes a timestamped file in the application
        /// startup folder, uploads it to check write rights, then closes. Any exception gives the
        /// connection-failure text.
        /// </summary>
        public string Test()
        {
            try
            {
                string loginResult = Login();
                if (loginResult == "OK")
                {
                    SetBinaryMode(true);
                    // The local test file is overwritten on every run, and Upload stores it
                    // remotely under its bare name.
                    string testFileName = Application.StartupPath + @"\NMStest.txt";
                    StreamWriter sw = new StreamWriter(testFileName, false);
                    sw.WriteLine("QUASAREN Ftp " + DateTime.Now.ToString());
                    sw.Close();
                    if (Upload(testFileName))
                    {
                        loginResult = StaticTexts.text_testOK;
                    }
                    else
                    {
                        loginResult = StaticTexts.text_checkDoYouHaveWriteRights;
                    }
                    Close();
                }
                else
                {
                    // The message from Login is appended on a new line after the general failure
                    // text.
                    loginResult = StaticTexts.text_ftpConnectionFail + Environment.NewLine + loginResult;
                }
                return loginResult;
            }
            catch
            {
                return StaticTexts.text_ftpConnectionFail;
            }
        }
        #region ISaveSettings Members

        /// <summary>
        /// Fixed name of the settings file; the setter ignores its value and XML serialization
        /// skips the property.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Filename
        {
            get { return "FTPClientSettings" + ".nconfig"; }
            set {   }
        }

        /// <summary>
        /// Path, Name and Description are always empty for these settings.
        /// </summary>
        public string Path
        {
            get { return ""; }
        }

        public string Name
        {
            get { return ""; }
        }

        public string Description
        {
            get { return ""; }
        }

        /// <summary>
        /// The settings are always saved as XML.
        /// </summary>
        public Quasaren.Common.Interfaces.SaveFileFormat Format
        {
            get { return SaveFileFormat.XML; }
        }

        #endregion 
    }

    /// <summary>
    /// Carries one text line that the client reports through the Message event.
    /// </summary>
    public class FTPClientEventArgs : EventArgs
    {
        private string message;

        public string Message
        {
            get { return message; }
            set { message = value; }
        }
        public FTPClientEventArgs(string _message)
        {
            message = _message;
        }
    }

}
