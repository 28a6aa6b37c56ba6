using System;
using System.IO.Ports;
using System.Text;
using System.Threading;
using Quasaren.Common.Enums.Devices;

namespace Quasaren.Devices
{
    /// <summary>
    /// GSM modem on a serial (COM) port, driven with AT commands: sends SMS messages in text mode
    /// (ATE0, AT+CMGF=1, AT+CMGS="number", the text ended by Ctrl+Z, answer +CMGS). One message at
    /// a time; the port is opened for each message and closed after it.
    /// </summary>
    public class ATModemCom
    {
        private static ATModemCom instance;
        private static readonly object instanceLock = new object();
        private readonly object portLock = new object();

        /// <summary>Milliseconds the modem has to answer a command.</summary>
        private const int CommandTimeout = 5000;
        /// <summary>Milliseconds the network has to accept a message (+CMGS).</summary>
        private const int SendTimeout = 60000;
        private const char CtrlZ = (char)26;

        public static ATModemCom Instance
        {
            get
            {
                lock (instanceLock)
                {
                    if (instance == null)
                        instance = new ATModemCom();
                    return instance;
                }
            }
        }

        /// <summary>
        /// True when the modem's port has been set and saved in the configuration.
        /// </summary>
        public bool IsConfigured
        {
            get
            {
                ModemSettings settings;
                return global::Quasaren.Vss.Configuration.Storage.Load(out settings) && settings != null;
            }
        }

        /// <summary>
        /// Sends the message through the modem of the saved configuration. False when the modem is
        /// not configured or the message was not sent.
        /// </summary>
        public bool SendSMS(string phone, string message)
        {
            ModemSettings settings;
            if (!global::Quasaren.Vss.Configuration.Storage.Load(out settings) || settings == null)
                return false;
            return string.IsNullOrWhiteSpace(SendSMS(phone, message, settings.ComPortNumber, settings.Rate));
        }

        /// <summary>
        /// Sends the message through the modem on COM{comPortNumber} at the given speed. Returns an
        /// empty string when the network accepted it, else the error (the modem's answer or the
        /// port's failure).
        /// </summary>
        public string SendSMS(string phone, string message, int comPortNumber, Baudrate rate)
        {
            lock (portLock)
            {
                try
                {
                    using (SerialPort port = new SerialPort("COM" + comPortNumber, (int)rate, Parity.None, 8, StopBits.One))
                    {
                        port.Handshake = Handshake.None;
                        port.Encoding = Encoding.ASCII;
                        port.WriteTimeout = CommandTimeout;
                        port.Open();
                        port.DiscardInBuffer();

                        // Echo off, so that the message text read back can't be taken for the modem's answer.
                        string answer = Command(port, "ATE0\r", "OK", CommandTimeout);
                        if (answer != null)
                            return answer;
                        answer = Command(port, "AT+CMGF=1\r", "OK", CommandTimeout);
                        if (answer != null)
                            return answer;
                        answer = Command(port, "AT+CMGS=\"" + phone.Replace(" ", "") + "\"\r", ">", CommandTimeout);
                        if (answer != null)
                            return answer;
                        return Command(port, message + CtrlZ, "+CMGS:", SendTimeout) ?? "";
                    }
                }
                catch (Exception ex)
                {
                    return ex.Message;
                }
            }
        }

        /// <summary>
        /// Writes the command and reads the modem's answer until it holds the expected text.
        /// Returns null then; else the answer (ERROR, +CMS ERROR …) or a timeout note.
        /// </summary>
        private static string Command(SerialPort port, string command, string expected, int timeout)
        {
            port.Write(command);
            StringBuilder answer = new StringBuilder();
            DateTime end = DateTime.Now.AddMilliseconds(timeout);
            while (DateTime.Now < end)
            {
                if (port.BytesToRead > 0)
                {
                    answer.Append(port.ReadExisting());
                    string text = answer.ToString();
                    if (text.Contains(expected))
                        return null;
                    if (text.Contains("ERROR"))
                        return text.Trim();
                }
                else
                    Thread.Sleep(50);
            }
            return "No answer from the modem to " + command.Trim() + (answer.Length > 0 ? ": " + answer.ToString().Trim() : "");
        }
    }
}
