/*
 * Reads and changes a camera stream's H.264 rate-control setting through the device's param.cgi.
 * Connect must be called first to store the camera, because every request takes its address and
 * credentials from stream.Device. The stream's Path selects which RateControl key is read or
 * updated. GetStreamConfiguration lists the supported compression types and frame rates from the
 * options action.
 */
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Net;
using System;
using System.Linq;

namespace Quasaren.Devices.Solmelio
{
    public class SolmelioStreamConfigurator: IStreamConfigurator
    {

        private DynaCamera stream;

        public SolmelioStreamConfigurator()
        {

        }

        public DynaCamera Stream
        {
            get => stream;
            private set => stream = value;
        }

        /// <summary>
        /// Only stores the camera; no request is made until a getter or setter runs, and a null
        /// argument makes those later calls throw.
        /// </summary>
        public void Connect(DynaCamera Device)
        {
            stream = Device;
        }

        public StreamConfiguration GetStreamConfiguration()
        {
            return GetSolmelioConfiguration();
        }
        /// <summary>
        /// Each read sends a fresh HTTP request.
        /// </summary>
        public string GetCurrentCompressionType { get => CGI_GetCurrentCompressionType().ToString(); }

        public bool SetCompressionType(string CType)
        {
            return CGI_SetCompressionType(CType);

        }

        private string GetStreamConfigurationPath
        {
            get
            {
                // Maps Path values h264, h264_2, h264_3 and h264_4 to their RateControl key names;
                // any other or null Path gives an empty string.
                if ((this.stream).Path != null && stream.Path != null)
                {
                    switch (stream.Path)
                    {
                        case "h264":
                            return "H264Mode";
                        case "h264_2":
                            return "H264_2Mode";
                        case "h264_3":
                            return "H264_3Mode";
                        case "h264_4":
                            return "H264_4Mode";
                        default:
                            return "";
                    }
                }
                return "";
            }
        }

        private StreamConfiguration GetSolmelioConfiguration()
        {
            // The one options reply supplies both lists; the variable holds the reply text, not an
            // address.
            string urlAddress = CGI_GetConfiguration();
            return new StreamConfiguration()
            {
                CompressionTypeList = HttpAPI.ParseStringValueList("Image.I0.RateControl.H264Mode", urlAddress).ToList(),
                PossibleFpsList = HttpAPI.ParseIntValueList("Framerate.H264", urlAddress).Select(fps => fps.ToString()).ToList(),
            };

        }

        private string CGI_GetCurrentCompressionType()
        {
            string result = HttpAPI.SendRequest(string.Format("http://{0}{1}{2}",
                             stream.Device.Address.GetAddress(),
                             "/cgi-bin/admin/param.cgi?action=list&group=Image.I0.RateControl.",
                             GetStreamConfigurationPath),
                             stream.Device.Credential);

             // Matches lowercase text anywhere in the reply, and vbr is tested first, so a reply
             // mentioning both gives VBR; no match gives an empty string.
             if (result.Contains("vbr"))
                return "VBR";
            if (result.Contains("cbr"))
                return "CBR";

            return "";
        }

        private string CGI_GetConfiguration()
        {
            // The options request gets a 10000 ms timeout; the other requests use SendRequest's
            // default.
            return HttpAPI.SendRequest(string.Format("http://{0}{1}", stream.Device.Address.GetAddress(),
                "/cgi-bin/admin/param.cgi?action=options"),
                stream.Device.Credential, 10000);
        }

        public bool CGI_SetCompressionType(string CType)
        {
            var res = HttpAPI.SendRequest(string.Format("http://{0}{1}{2}={3}",
                stream.Device.Address.GetAddress(),
                "/cgi-bin/admin/param.cgi?action=update&Image.I0.RateControl.",
                this.GetStreamConfigurationPath, CType.ToLower()),
                stream.Device.Credential);
            // CType is sent lower-cased, so VBR and vbr are treated the same; success means OK
            // appears anywhere in the reply.
            return res.Contains("OK");
        }
    }
}
