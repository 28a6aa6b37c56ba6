using System;
using System.Net;
using Quasaren.Common.Net;

namespace Quasaren.Devices.Hunt.HuntIP
{
    /// <summary>
    /// The camera's digital outputs: GetIO.cgi answers "Output1=0<br>Output2=1<br>..." (one value
    /// per output, 1 when on), and SetIO.cgi?OutputN=0|1 switches output N (numbered from 1).
    /// </summary>
    internal class HuntGPIO
    {
        readonly HuntDevice device;
        bool[] outputs = new bool[0];

        public HuntGPIO(HuntDevice dev)
        {
            device = dev;
        }

        /// <summary>
        /// The output states of the last successful ReloadAll, one for each output of the device
        /// info.
        /// </summary>
        public bool[] Outputs => outputs;

        NetworkCredential Credential => new NetworkCredential(device.Login, device.Password);

        /// <summary>
        /// Reads every output state; false, keeping the old states, when the camera does not
        /// answer or an output is missing from the answer.
        /// </summary>
        public bool ReloadAll()
        {
            string resp = HttpAPI.SendRequest(string.Format("{0}/GetIO.cgi", HuntDevice.MakeAddressUrl(device.Address)), Credential, 2000, device);
            if (string.IsNullOrEmpty(resp))
                return false;
            resp = resp.Replace("<br>", "\n");

            bool[] states = new bool[device.DeviceInfo.OutputsNum_IO];
            for (int i = 0; i < states.Length; i++)
            {
                int value = 0;
                if (!HttpAPI.ParseIntValue("Output" + (i + 1), resp, ref value))
                    return false;
                states[i] = value != 0;
            }
            outputs = states;
            return true;
        }

        /// <summary>
        /// Switches output ch (from 0); true when the camera answered.
        /// </summary>
        public bool SetOutput(int ch, bool state)
        {
            string resp = HttpAPI.SendRequest(string.Format("{0}/SetIO.cgi?Output{1}={2}", HuntDevice.MakeAddressUrl(device.Address), ch + 1, state ? 1 : 0), Credential, 2000, device);
            if (resp == null)
                return false;
            if (ch < outputs.Length)
                outputs[ch] = state;
            return true;
        }
    }
}
