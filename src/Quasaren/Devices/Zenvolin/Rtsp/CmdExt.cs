/*
 * Defines two RTSP requests that carry a HdrCmdCount of configuration commands and differ only in
 * the method name written to the request line: EXT_CMD for one and EXT_SUBSESSION_CMD for the
 * other. Both report PLAY as their MethodType. The URL constructors build the request line and
 * attach an empty command header. The parameterless constructors set only the method type, leaving
 * the request line and header for the caller to assign.
 */
using Quasaren.Net.TorreTo.Rtsp;
using System;

namespace Quasaren.Devices.Zenvolin.Rtsp
{
    public class CmdExt : RtspRequest
    {
        protected HdrCmdCount headerZenvolinCommand;

        public CmdExt(URL url)
        {
            try
            {
                this.MethodType = MethodTypes.PLAY;
                this.RequestLine = new HFRequest();
                this.RequestLine.RequestURL = url;
                this.RequestLine.Version = Constants.RTSPVersion;
                this.RequestLine.MethodName = "EXT_CMD";

                // Assigning through the property, not the field, also registers the header with
                // the request.
                this.HeaderCommand = new HdrCmdCount();
            }
            catch
            {

            }
        }
        public CmdExt()
        {
            try
            {
                this.MethodType = MethodTypes.PLAY;
            }
            catch
            {

            }
        }

        public HdrCmdCount HeaderCommand
        {
            get { return this.headerZenvolinCommand; }
            // Each assignment also hands the new header to AddGenericHeader; the getter returns
            // only the most recent one.
            set
            {
                this.headerZenvolinCommand = value;
                this.AddGenericHeader(this.headerZenvolinCommand);
            }
        }
    }

    public class CmdExtSub : RtspRequest
    {
        protected HdrCmdCount headerZenvolinCommand;

        public CmdExtSub(URL url)
        {
            try
            {
                this.MethodType = MethodTypes.PLAY;
                this.RequestLine = new HFRequest();
                this.RequestLine.RequestURL = url;
                this.RequestLine.Version = Constants.RTSPVersion;
                this.RequestLine.MethodName = "EXT_SUBSESSION_CMD";

                // As in CmdExt, going through the property setter attaches the header to this
                // request.
                this.HeaderCommand = new HdrCmdCount();
            }
            catch
            {

            }
        }
        public CmdExtSub()
        {
            try
            {
                this.MethodType = MethodTypes.PLAY;
            }
            catch
            {

            }
        }

        public HdrCmdCount HeaderCommand
        {
            get { return this.headerZenvolinCommand; }
            set
            {
                this.headerZenvolinCommand = value;
                this.AddGenericHeader(this.headerZenvolinCommand);
            }
        }
    }
}
