#pragma warning disable 1591

namespace Quasaren.Net.Onvif.imaging {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    public partial class ImagingPortClient : System.ServiceModel.ClientBase<ImagingPort>, ImagingPort {
        
        public ImagingPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MoveResponse ImagingPort.Move(MoveRequest request) {
            return base.Channel.Move(request);
        }
        
        public void Move(string VideoSourceToken, FocusMove Focus) {
            MoveRequest inValue = new MoveRequest();
            inValue.VideoSourceToken = VideoSourceToken;
            inValue.Focus = Focus;
            MoveResponse retVal = ((ImagingPort)(this)).Move(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        StopResponse ImagingPort.Stop(StopRequest request) {
            return base.Channel.Stop(request);
        }
        
        public void Stop(string VideoSourceToken) {
            StopRequest inValue = new StopRequest();
            inValue.VideoSourceToken = VideoSourceToken;
            StopResponse retVal = ((ImagingPort)(this)).Stop(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MoveIrisResponse ImagingPort.MoveIris(MoveIrisRequest request) {
            return base.Channel.MoveIris(request);
        }
        
        public void MoveIris(string VideoSourceToken, string Direction) {
            MoveIrisRequest inValue = new MoveIrisRequest();
            inValue.VideoSourceToken = VideoSourceToken;
            inValue.Direction = Direction;
            MoveIrisResponse retVal = ((ImagingPort)(this)).MoveIris(inValue);
        }
    }
}
