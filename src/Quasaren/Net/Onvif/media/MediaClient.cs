#pragma warning disable 1591

namespace Quasaren.Net.Onvif.media {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    public partial class MediaClient : System.ServiceModel.ClientBase<Media>, Media {
        
        public MediaClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetProfilesResponse Media.GetProfiles(GetProfilesRequest request) {
            return base.Channel.GetProfiles(request);
        }
        
        public Profile[] GetProfiles() {
            GetProfilesRequest inValue = new GetProfilesRequest();
            GetProfilesResponse retVal = ((Media)(this)).GetProfiles(inValue);
            return retVal.Profiles;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetProfileResponse Media.GetProfile(GetProfileRequest request) {
            return base.Channel.GetProfile(request);
        }
        
        public Profile GetProfile(string ProfileToken) {
            GetProfileRequest inValue = new GetProfileRequest();
            inValue.ProfileToken = ProfileToken;
            GetProfileResponse retVal = ((Media)(this)).GetProfile(inValue);
            return retVal.Profile;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetVideoSourcesResponse Media.GetVideoSources(GetVideoSourcesRequest request) {
            return base.Channel.GetVideoSources(request);
        }
        
        public VideoSource[] GetVideoSources() {
            GetVideoSourcesRequest inValue = new GetVideoSourcesRequest();
            GetVideoSourcesResponse retVal = ((Media)(this)).GetVideoSources(inValue);
            return retVal.VideoSources;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMetadataConfigurationsResponse Media.GetMetadataConfigurations(GetMetadataConfigurationsRequest request) {
            return base.Channel.GetMetadataConfigurations(request);
        }
        
        public MetadataConfiguration[] GetMetadataConfigurations() {
            GetMetadataConfigurationsRequest inValue = new GetMetadataConfigurationsRequest();
            GetMetadataConfigurationsResponse retVal = ((Media)(this)).GetMetadataConfigurations(inValue);
            return retVal.Configurations;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetVideoEncoderConfigurationResponse Media.GetVideoEncoderConfiguration(GetVideoEncoderConfigurationRequest request) {
            return base.Channel.GetVideoEncoderConfiguration(request);
        }
        
        public VideoEncoderConfiguration GetVideoEncoderConfiguration(string ConfigurationToken) {
            GetVideoEncoderConfigurationRequest inValue = new GetVideoEncoderConfigurationRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            GetVideoEncoderConfigurationResponse retVal = ((Media)(this)).GetVideoEncoderConfiguration(inValue);
            return retVal.Configuration;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetVideoEncoderConfigurationResponse Media.SetVideoEncoderConfiguration(SetVideoEncoderConfigurationRequest request) {
            return base.Channel.SetVideoEncoderConfiguration(request);
        }
        
        public void SetVideoEncoderConfiguration(VideoEncoderConfiguration Configuration, bool ForcePersistence) {
            SetVideoEncoderConfigurationRequest inValue = new SetVideoEncoderConfigurationRequest();
            inValue.Configuration = Configuration;
            inValue.ForcePersistence = ForcePersistence;
            SetVideoEncoderConfigurationResponse retVal = ((Media)(this)).SetVideoEncoderConfiguration(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetVideoEncoderConfigurationOptionsResponse Media.GetVideoEncoderConfigurationOptions(GetVideoEncoderConfigurationOptionsRequest request) {
            return base.Channel.GetVideoEncoderConfigurationOptions(request);
        }
        
        public VideoEncoderConfigurationOptions GetVideoEncoderConfigurationOptions(string ConfigurationToken, string ProfileToken) {
            GetVideoEncoderConfigurationOptionsRequest inValue = new GetVideoEncoderConfigurationOptionsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.ProfileToken = ProfileToken;
            GetVideoEncoderConfigurationOptionsResponse retVal = ((Media)(this)).GetVideoEncoderConfigurationOptions(inValue);
            return retVal.Options;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetStreamUriResponse Media.GetStreamUri(GetStreamUriRequest request) {
            return base.Channel.GetStreamUri(request);
        }
        
        public MediaUri GetStreamUri(StreamSetup StreamSetup, string ProfileToken) {
            GetStreamUriRequest inValue = new GetStreamUriRequest();
            inValue.StreamSetup = StreamSetup;
            inValue.ProfileToken = ProfileToken;
            GetStreamUriResponse retVal = ((Media)(this)).GetStreamUri(inValue);
            return retVal.MediaUri;
        }
    }
}
