#pragma warning disable 1591

namespace Quasaren.Net.Onvif.ptz {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    public partial class PTZClient : System.ServiceModel.ClientBase<PTZ>, PTZ {
        
        public PTZClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetConfigurationsResponse PTZ.GetConfigurations(GetConfigurationsRequest request) {
            return base.Channel.GetConfigurations(request);
        }
        
        public PTZConfiguration[] GetConfigurations() {
            GetConfigurationsRequest inValue = new GetConfigurationsRequest();
            GetConfigurationsResponse retVal = ((PTZ)(this)).GetConfigurations(inValue);
            return retVal.PTZConfiguration;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetConfigurationOptionsResponse PTZ.GetConfigurationOptions(GetConfigurationOptionsRequest request) {
            return base.Channel.GetConfigurationOptions(request);
        }
        
        public PTZConfigurationOptions GetConfigurationOptions(string ConfigurationToken) {
            GetConfigurationOptionsRequest inValue = new GetConfigurationOptionsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            GetConfigurationOptionsResponse retVal = ((PTZ)(this)).GetConfigurationOptions(inValue);
            return retVal.PTZConfigurationOptions;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPresetsResponse PTZ.GetPresets(GetPresetsRequest request) {
            return base.Channel.GetPresets(request);
        }
        
        public PTZPreset[] GetPresets(string ProfileToken) {
            GetPresetsRequest inValue = new GetPresetsRequest();
            inValue.ProfileToken = ProfileToken;
            GetPresetsResponse retVal = ((PTZ)(this)).GetPresets(inValue);
            return retVal.Preset;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetPresetResponse PTZ.SetPreset(SetPresetRequest request) {
            return base.Channel.SetPreset(request);
        }
        
        public void SetPreset(string ProfileToken, string PresetName, ref string PresetToken) {
            SetPresetRequest inValue = new SetPresetRequest();
            inValue.ProfileToken = ProfileToken;
            inValue.PresetName = PresetName;
            inValue.PresetToken = PresetToken;
            SetPresetResponse retVal = ((PTZ)(this)).SetPreset(inValue);
            PresetToken = retVal.PresetToken;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GotoPresetResponse PTZ.GotoPreset(GotoPresetRequest request) {
            return base.Channel.GotoPreset(request);
        }
        
        public void GotoPreset(string ProfileToken, string PresetToken, PTZSpeed Speed) {
            GotoPresetRequest inValue = new GotoPresetRequest();
            inValue.ProfileToken = ProfileToken;
            inValue.PresetToken = PresetToken;
            inValue.Speed = Speed;
            GotoPresetResponse retVal = ((PTZ)(this)).GotoPreset(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GotoHomePositionResponse PTZ.GotoHomePosition(GotoHomePositionRequest request) {
            return base.Channel.GotoHomePosition(request);
        }
        
        public void GotoHomePosition(string ProfileToken, PTZSpeed Speed) {
            GotoHomePositionRequest inValue = new GotoHomePositionRequest();
            inValue.ProfileToken = ProfileToken;
            inValue.Speed = Speed;
            GotoHomePositionResponse retVal = ((PTZ)(this)).GotoHomePosition(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ContinuousMoveResponse PTZ.ContinuousMove(ContinuousMoveRequest request) {
            return base.Channel.ContinuousMove(request);
        }
        
        public void ContinuousMove(string ProfileToken, PTZSpeed Velocity, string Timeout) {
            ContinuousMoveRequest inValue = new ContinuousMoveRequest();
            inValue.ProfileToken = ProfileToken;
            inValue.Velocity = Velocity;
            inValue.Timeout = Timeout;
            ContinuousMoveResponse retVal = ((PTZ)(this)).ContinuousMove(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RelativeMoveResponse PTZ.RelativeMove(RelativeMoveRequest request) {
            return base.Channel.RelativeMove(request);
        }
        
        public void RelativeMove(string ProfileToken, PTZVector Translation, PTZSpeed Speed) {
            RelativeMoveRequest inValue = new RelativeMoveRequest();
            inValue.ProfileToken = ProfileToken;
            inValue.Translation = Translation;
            inValue.Speed = Speed;
            RelativeMoveResponse retVal = ((PTZ)(this)).RelativeMove(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AbsoluteMoveResponse PTZ.AbsoluteMove(AbsoluteMoveRequest request) {
            return base.Channel.AbsoluteMove(request);
        }
        
        public void AbsoluteMove(string ProfileToken, PTZVector Position, PTZSpeed Speed) {
            AbsoluteMoveRequest inValue = new AbsoluteMoveRequest();
            inValue.ProfileToken = ProfileToken;
            inValue.Position = Position;
            inValue.Speed = Speed;
            AbsoluteMoveResponse retVal = ((PTZ)(this)).AbsoluteMove(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        StopResponse PTZ.Stop(StopRequest request) {
            return base.Channel.Stop(request);
        }
        
        public void Stop(string ProfileToken, bool PanTilt, bool Zoom) {
            StopRequest inValue = new StopRequest();
            inValue.ProfileToken = ProfileToken;
            inValue.PanTilt = PanTilt;
            inValue.Zoom = Zoom;
            StopResponse retVal = ((PTZ)(this)).Stop(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPresetToursResponse PTZ.GetPresetTours(GetPresetToursRequest request) {
            return base.Channel.GetPresetTours(request);
        }
        
        public PresetTour[] GetPresetTours(string ProfileToken) {
            GetPresetToursRequest inValue = new GetPresetToursRequest();
            inValue.ProfileToken = ProfileToken;
            GetPresetToursResponse retVal = ((PTZ)(this)).GetPresetTours(inValue);
            return retVal.PresetTour;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        OperatePresetTourResponse PTZ.OperatePresetTour(OperatePresetTourRequest request) {
            return base.Channel.OperatePresetTour(request);
        }
        
        public void OperatePresetTour(string ProfileToken, string PresetTourToken, PTZPresetTourOperation Operation) {
            OperatePresetTourRequest inValue = new OperatePresetTourRequest();
            inValue.ProfileToken = ProfileToken;
            inValue.PresetTourToken = PresetTourToken;
            inValue.Operation = Operation;
            OperatePresetTourResponse retVal = ((PTZ)(this)).OperatePresetTour(inValue);
        }
    }
}
