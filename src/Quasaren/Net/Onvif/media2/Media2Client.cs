namespace Quasaren.Net.Onvif.media2 {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    public partial class Media2Client : System.ServiceModel.ClientBase<Media2>, Media2 {
        
        public Media2Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public Capabilities2 GetServiceCapabilities() {
            return base.Channel.GetServiceCapabilities();
        }
        
        public System.Threading.Tasks.Task<Capabilities2> GetServiceCapabilitiesAsync() {
            return base.Channel.GetServiceCapabilitiesAsync();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateProfileResponse Media2.CreateProfile(CreateProfileRequest request) {
            return base.Channel.CreateProfile(request);
        }
        
        public string CreateProfile(string Name, ConfigurationRef[] Configuration) {
            CreateProfileRequest inValue = new CreateProfileRequest();
            inValue.Name = Name;
            inValue.Configuration = Configuration;
            CreateProfileResponse retVal = ((Media2)(this)).CreateProfile(inValue);
            return retVal.Token;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CreateProfileResponse> Media2.CreateProfileAsync(CreateProfileRequest request) {
            return base.Channel.CreateProfileAsync(request);
        }
        
        public System.Threading.Tasks.Task<CreateProfileResponse> CreateProfileAsync(string Name, ConfigurationRef[] Configuration) {
            CreateProfileRequest inValue = new CreateProfileRequest();
            inValue.Name = Name;
            inValue.Configuration = Configuration;
            return ((Media2)(this)).CreateProfileAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetProfilesResponse Media2.GetProfiles(GetProfilesRequest request) {
            return base.Channel.GetProfiles(request);
        }
        
        public MediaProfile[] GetProfiles(string Token, string[] Type) {
            GetProfilesRequest inValue = new GetProfilesRequest();
            inValue.Token = Token;
            inValue.Type = Type;
            GetProfilesResponse retVal = ((Media2)(this)).GetProfiles(inValue);
            return retVal.Profiles;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetProfilesResponse> Media2.GetProfilesAsync(GetProfilesRequest request) {
            return base.Channel.GetProfilesAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetProfilesResponse> GetProfilesAsync(string Token, string[] Type) {
            GetProfilesRequest inValue = new GetProfilesRequest();
            inValue.Token = Token;
            inValue.Type = Type;
            return ((Media2)(this)).GetProfilesAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddConfigurationResponse Media2.AddConfiguration(AddConfigurationRequest request) {
            return base.Channel.AddConfiguration(request);
        }
        
        public void AddConfiguration(string ProfileToken, string Name, ConfigurationRef[] Configuration) {
            AddConfigurationRequest inValue = new AddConfigurationRequest();
            inValue.ProfileToken = ProfileToken;
            inValue.Name = Name;
            inValue.Configuration = Configuration;
            AddConfigurationResponse retVal = ((Media2)(this)).AddConfiguration(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<AddConfigurationResponse> Media2.AddConfigurationAsync(AddConfigurationRequest request) {
            return base.Channel.AddConfigurationAsync(request);
        }
        
        public System.Threading.Tasks.Task<AddConfigurationResponse> AddConfigurationAsync(string ProfileToken, string Name, ConfigurationRef[] Configuration) {
            AddConfigurationRequest inValue = new AddConfigurationRequest();
            inValue.ProfileToken = ProfileToken;
            inValue.Name = Name;
            inValue.Configuration = Configuration;
            return ((Media2)(this)).AddConfigurationAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveConfigurationResponse Media2.RemoveConfiguration(RemoveConfigurationRequest request) {
            return base.Channel.RemoveConfiguration(request);
        }
        
        public void RemoveConfiguration(string ProfileToken, ConfigurationRef[] Configuration) {
            RemoveConfigurationRequest inValue = new RemoveConfigurationRequest();
            inValue.ProfileToken = ProfileToken;
            inValue.Configuration = Configuration;
            RemoveConfigurationResponse retVal = ((Media2)(this)).RemoveConfiguration(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RemoveConfigurationResponse> Media2.RemoveConfigurationAsync(RemoveConfigurationRequest request) {
            return base.Channel.RemoveConfigurationAsync(request);
        }
        
        public System.Threading.Tasks.Task<RemoveConfigurationResponse> RemoveConfigurationAsync(string ProfileToken, ConfigurationRef[] Configuration) {
            RemoveConfigurationRequest inValue = new RemoveConfigurationRequest();
            inValue.ProfileToken = ProfileToken;
            inValue.Configuration = Configuration;
            return ((Media2)(this)).RemoveConfigurationAsync(inValue);
        }
        
        public void DeleteProfile(string Token) {
            base.Channel.DeleteProfile(Token);
        }
        
        public System.Threading.Tasks.Task DeleteProfileAsync(string Token) {
            return base.Channel.DeleteProfileAsync(Token);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetVideoSourceConfigurationsResponse Media2.GetVideoSourceConfigurations(GetVideoSourceConfigurationsRequest request) {
            return base.Channel.GetVideoSourceConfigurations(request);
        }
        
        public VideoSourceConfiguration[] GetVideoSourceConfigurations(string ConfigurationToken, string ProfileToken) {
            GetVideoSourceConfigurationsRequest inValue = new GetVideoSourceConfigurationsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.ProfileToken = ProfileToken;
            GetVideoSourceConfigurationsResponse retVal = ((Media2)(this)).GetVideoSourceConfigurations(inValue);
            return retVal.Configurations;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetVideoSourceConfigurationsResponse> Media2.GetVideoSourceConfigurationsAsync(GetVideoSourceConfigurationsRequest request) {
            return base.Channel.GetVideoSourceConfigurationsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetVideoSourceConfigurationsResponse> GetVideoSourceConfigurationsAsync(string ConfigurationToken, string ProfileToken) {
            GetVideoSourceConfigurationsRequest inValue = new GetVideoSourceConfigurationsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.ProfileToken = ProfileToken;
            return ((Media2)(this)).GetVideoSourceConfigurationsAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetVideoEncoderConfigurationsResponse Media2.GetVideoEncoderConfigurations(GetVideoEncoderConfigurationsRequest request) {
            return base.Channel.GetVideoEncoderConfigurations(request);
        }
        
        public VideoEncoder2Configuration[] GetVideoEncoderConfigurations(string ConfigurationToken, string ProfileToken) {
            GetVideoEncoderConfigurationsRequest inValue = new GetVideoEncoderConfigurationsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.ProfileToken = ProfileToken;
            GetVideoEncoderConfigurationsResponse retVal = ((Media2)(this)).GetVideoEncoderConfigurations(inValue);
            return retVal.Configurations;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetVideoEncoderConfigurationsResponse> Media2.GetVideoEncoderConfigurationsAsync(GetVideoEncoderConfigurationsRequest request) {
            return base.Channel.GetVideoEncoderConfigurationsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetVideoEncoderConfigurationsResponse> GetVideoEncoderConfigurationsAsync(string ConfigurationToken, string ProfileToken) {
            GetVideoEncoderConfigurationsRequest inValue = new GetVideoEncoderConfigurationsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.ProfileToken = ProfileToken;
            return ((Media2)(this)).GetVideoEncoderConfigurationsAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAudioSourceConfigurationsResponse Media2.GetAudioSourceConfigurations(GetAudioSourceConfigurationsRequest request) {
            return base.Channel.GetAudioSourceConfigurations(request);
        }
        
        public AudioSourceConfiguration[] GetAudioSourceConfigurations(string ConfigurationToken, string ProfileToken) {
            GetAudioSourceConfigurationsRequest inValue = new GetAudioSourceConfigurationsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.ProfileToken = ProfileToken;
            GetAudioSourceConfigurationsResponse retVal = ((Media2)(this)).GetAudioSourceConfigurations(inValue);
            return retVal.Configurations;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAudioSourceConfigurationsResponse> Media2.GetAudioSourceConfigurationsAsync(GetAudioSourceConfigurationsRequest request) {
            return base.Channel.GetAudioSourceConfigurationsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetAudioSourceConfigurationsResponse> GetAudioSourceConfigurationsAsync(string ConfigurationToken, string ProfileToken) {
            GetAudioSourceConfigurationsRequest inValue = new GetAudioSourceConfigurationsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.ProfileToken = ProfileToken;
            return ((Media2)(this)).GetAudioSourceConfigurationsAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAudioEncoderConfigurationsResponse Media2.GetAudioEncoderConfigurations(GetAudioEncoderConfigurationsRequest request) {
            return base.Channel.GetAudioEncoderConfigurations(request);
        }
        
        public AudioEncoder2Configuration[] GetAudioEncoderConfigurations(string ConfigurationToken, string ProfileToken) {
            GetAudioEncoderConfigurationsRequest inValue = new GetAudioEncoderConfigurationsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.ProfileToken = ProfileToken;
            GetAudioEncoderConfigurationsResponse retVal = ((Media2)(this)).GetAudioEncoderConfigurations(inValue);
            return retVal.Configurations;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAudioEncoderConfigurationsResponse> Media2.GetAudioEncoderConfigurationsAsync(GetAudioEncoderConfigurationsRequest request) {
            return base.Channel.GetAudioEncoderConfigurationsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetAudioEncoderConfigurationsResponse> GetAudioEncoderConfigurationsAsync(string ConfigurationToken, string ProfileToken) {
            GetAudioEncoderConfigurationsRequest inValue = new GetAudioEncoderConfigurationsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.ProfileToken = ProfileToken;
            return ((Media2)(this)).GetAudioEncoderConfigurationsAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAnalyticsConfigurationsResponse Media2.GetAnalyticsConfigurations(GetAnalyticsConfigurationsRequest request) {
            return base.Channel.GetAnalyticsConfigurations(request);
        }
        
        public VideoAnalyticsConfiguration[] GetAnalyticsConfigurations(string ConfigurationToken, string ProfileToken) {
            GetAnalyticsConfigurationsRequest inValue = new GetAnalyticsConfigurationsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.ProfileToken = ProfileToken;
            GetAnalyticsConfigurationsResponse retVal = ((Media2)(this)).GetAnalyticsConfigurations(inValue);
            return retVal.Configurations;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAnalyticsConfigurationsResponse> Media2.GetAnalyticsConfigurationsAsync(GetAnalyticsConfigurationsRequest request) {
            return base.Channel.GetAnalyticsConfigurationsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetAnalyticsConfigurationsResponse> GetAnalyticsConfigurationsAsync(string ConfigurationToken, string ProfileToken) {
            GetAnalyticsConfigurationsRequest inValue = new GetAnalyticsConfigurationsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.ProfileToken = ProfileToken;
            return ((Media2)(this)).GetAnalyticsConfigurationsAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMetadataConfigurationsResponse Media2.GetMetadataConfigurations(GetMetadataConfigurationsRequest request) {
            return base.Channel.GetMetadataConfigurations(request);
        }
        
        public MetadataConfiguration[] GetMetadataConfigurations(string ConfigurationToken, string ProfileToken) {
            GetMetadataConfigurationsRequest inValue = new GetMetadataConfigurationsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.ProfileToken = ProfileToken;
            GetMetadataConfigurationsResponse retVal = ((Media2)(this)).GetMetadataConfigurations(inValue);
            return retVal.Configurations;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetMetadataConfigurationsResponse> Media2.GetMetadataConfigurationsAsync(GetMetadataConfigurationsRequest request) {
            return base.Channel.GetMetadataConfigurationsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetMetadataConfigurationsResponse> GetMetadataConfigurationsAsync(string ConfigurationToken, string ProfileToken) {
            GetMetadataConfigurationsRequest inValue = new GetMetadataConfigurationsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.ProfileToken = ProfileToken;
            return ((Media2)(this)).GetMetadataConfigurationsAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAudioOutputConfigurationsResponse Media2.GetAudioOutputConfigurations(GetAudioOutputConfigurationsRequest request) {
            return base.Channel.GetAudioOutputConfigurations(request);
        }
        
        public AudioOutputConfiguration[] GetAudioOutputConfigurations(string ConfigurationToken, string ProfileToken) {
            GetAudioOutputConfigurationsRequest inValue = new GetAudioOutputConfigurationsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.ProfileToken = ProfileToken;
            GetAudioOutputConfigurationsResponse retVal = ((Media2)(this)).GetAudioOutputConfigurations(inValue);
            return retVal.Configurations;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAudioOutputConfigurationsResponse> Media2.GetAudioOutputConfigurationsAsync(GetAudioOutputConfigurationsRequest request) {
            return base.Channel.GetAudioOutputConfigurationsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetAudioOutputConfigurationsResponse> GetAudioOutputConfigurationsAsync(string ConfigurationToken, string ProfileToken) {
            GetAudioOutputConfigurationsRequest inValue = new GetAudioOutputConfigurationsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.ProfileToken = ProfileToken;
            return ((Media2)(this)).GetAudioOutputConfigurationsAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAudioDecoderConfigurationsResponse Media2.GetAudioDecoderConfigurations(GetAudioDecoderConfigurationsRequest request) {
            return base.Channel.GetAudioDecoderConfigurations(request);
        }
        
        public AudioDecoderConfiguration[] GetAudioDecoderConfigurations(string ConfigurationToken, string ProfileToken) {
            GetAudioDecoderConfigurationsRequest inValue = new GetAudioDecoderConfigurationsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.ProfileToken = ProfileToken;
            GetAudioDecoderConfigurationsResponse retVal = ((Media2)(this)).GetAudioDecoderConfigurations(inValue);
            return retVal.Configurations;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAudioDecoderConfigurationsResponse> Media2.GetAudioDecoderConfigurationsAsync(GetAudioDecoderConfigurationsRequest request) {
            return base.Channel.GetAudioDecoderConfigurationsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetAudioDecoderConfigurationsResponse> GetAudioDecoderConfigurationsAsync(string ConfigurationToken, string ProfileToken) {
            GetAudioDecoderConfigurationsRequest inValue = new GetAudioDecoderConfigurationsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.ProfileToken = ProfileToken;
            return ((Media2)(this)).GetAudioDecoderConfigurationsAsync(inValue);
        }
        
        public void SetVideoSourceConfiguration(VideoSourceConfiguration Configuration) {
            base.Channel.SetVideoSourceConfiguration(Configuration);
        }
        
        public System.Threading.Tasks.Task SetVideoSourceConfigurationAsync(VideoSourceConfiguration Configuration) {
            return base.Channel.SetVideoSourceConfigurationAsync(Configuration);
        }
        
        public void SetVideoEncoderConfiguration(VideoEncoder2Configuration Configuration) {
            base.Channel.SetVideoEncoderConfiguration(Configuration);
        }
        
        public System.Threading.Tasks.Task SetVideoEncoderConfigurationAsync(VideoEncoder2Configuration Configuration) {
            return base.Channel.SetVideoEncoderConfigurationAsync(Configuration);
        }
        
        public void SetAudioSourceConfiguration(AudioSourceConfiguration Configuration) {
            base.Channel.SetAudioSourceConfiguration(Configuration);
        }
        
        public System.Threading.Tasks.Task SetAudioSourceConfigurationAsync(AudioSourceConfiguration Configuration) {
            return base.Channel.SetAudioSourceConfigurationAsync(Configuration);
        }
        
        public void SetAudioEncoderConfiguration(AudioEncoder2Configuration Configuration) {
            base.Channel.SetAudioEncoderConfiguration(Configuration);
        }
        
        public System.Threading.Tasks.Task SetAudioEncoderConfigurationAsync(AudioEncoder2Configuration Configuration) {
            return base.Channel.SetAudioEncoderConfigurationAsync(Configuration);
        }
        
        public void SetMetadataConfiguration(MetadataConfiguration Configuration) {
            base.Channel.SetMetadataConfiguration(Configuration);
        }
        
        public System.Threading.Tasks.Task SetMetadataConfigurationAsync(MetadataConfiguration Configuration) {
            return base.Channel.SetMetadataConfigurationAsync(Configuration);
        }
        
        public void SetAudioOutputConfiguration(AudioOutputConfiguration Configuration) {
            base.Channel.SetAudioOutputConfiguration(Configuration);
        }
        
        public System.Threading.Tasks.Task SetAudioOutputConfigurationAsync(AudioOutputConfiguration Configuration) {
            return base.Channel.SetAudioOutputConfigurationAsync(Configuration);
        }
        
        public void SetAudioDecoderConfiguration(AudioDecoderConfiguration Configuration) {
            base.Channel.SetAudioDecoderConfiguration(Configuration);
        }
        
        public System.Threading.Tasks.Task SetAudioDecoderConfigurationAsync(AudioDecoderConfiguration Configuration) {
            return base.Channel.SetAudioDecoderConfigurationAsync(Configuration);
        }
        
        public VideoSourceConfigurationOptions GetVideoSourceConfigurationOptions(string ConfigurationToken, string ProfileToken) {
            return base.Channel.GetVideoSourceConfigurationOptions(ConfigurationToken, ProfileToken);
        }
        
        public System.Threading.Tasks.Task<VideoSourceConfigurationOptions> GetVideoSourceConfigurationOptionsAsync(string ConfigurationToken, string ProfileToken) {
            return base.Channel.GetVideoSourceConfigurationOptionsAsync(ConfigurationToken, ProfileToken);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetVideoEncoderConfigurationOptionsResponse Media2.GetVideoEncoderConfigurationOptions(GetVideoEncoderConfigurationOptionsRequest request) {
            return base.Channel.GetVideoEncoderConfigurationOptions(request);
        }
        
        public VideoEncoder2ConfigurationOptions[] GetVideoEncoderConfigurationOptions(string ConfigurationToken, string ProfileToken) {
            GetVideoEncoderConfigurationOptionsRequest inValue = new GetVideoEncoderConfigurationOptionsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.ProfileToken = ProfileToken;
            GetVideoEncoderConfigurationOptionsResponse retVal = ((Media2)(this)).GetVideoEncoderConfigurationOptions(inValue);
            return retVal.Options;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetVideoEncoderConfigurationOptionsResponse> Media2.GetVideoEncoderConfigurationOptionsAsync(GetVideoEncoderConfigurationOptionsRequest request) {
            return base.Channel.GetVideoEncoderConfigurationOptionsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetVideoEncoderConfigurationOptionsResponse> GetVideoEncoderConfigurationOptionsAsync(string ConfigurationToken, string ProfileToken) {
            GetVideoEncoderConfigurationOptionsRequest inValue = new GetVideoEncoderConfigurationOptionsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.ProfileToken = ProfileToken;
            return ((Media2)(this)).GetVideoEncoderConfigurationOptionsAsync(inValue);
        }
        
        public AudioSourceConfigurationOptions GetAudioSourceConfigurationOptions(string ConfigurationToken, string ProfileToken) {
            return base.Channel.GetAudioSourceConfigurationOptions(ConfigurationToken, ProfileToken);
        }
        
        public System.Threading.Tasks.Task<AudioSourceConfigurationOptions> GetAudioSourceConfigurationOptionsAsync(string ConfigurationToken, string ProfileToken) {
            return base.Channel.GetAudioSourceConfigurationOptionsAsync(ConfigurationToken, ProfileToken);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAudioEncoderConfigurationOptionsResponse Media2.GetAudioEncoderConfigurationOptions(GetAudioEncoderConfigurationOptionsRequest request) {
            return base.Channel.GetAudioEncoderConfigurationOptions(request);
        }
        
        public AudioEncoder2ConfigurationOptions[] GetAudioEncoderConfigurationOptions(string ConfigurationToken, string ProfileToken) {
            GetAudioEncoderConfigurationOptionsRequest inValue = new GetAudioEncoderConfigurationOptionsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.ProfileToken = ProfileToken;
            GetAudioEncoderConfigurationOptionsResponse retVal = ((Media2)(this)).GetAudioEncoderConfigurationOptions(inValue);
            return retVal.Options;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAudioEncoderConfigurationOptionsResponse> Media2.GetAudioEncoderConfigurationOptionsAsync(GetAudioEncoderConfigurationOptionsRequest request) {
            return base.Channel.GetAudioEncoderConfigurationOptionsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetAudioEncoderConfigurationOptionsResponse> GetAudioEncoderConfigurationOptionsAsync(string ConfigurationToken, string ProfileToken) {
            GetAudioEncoderConfigurationOptionsRequest inValue = new GetAudioEncoderConfigurationOptionsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.ProfileToken = ProfileToken;
            return ((Media2)(this)).GetAudioEncoderConfigurationOptionsAsync(inValue);
        }
        
        public MetadataConfigurationOptions GetMetadataConfigurationOptions(string ConfigurationToken, string ProfileToken) {
            return base.Channel.GetMetadataConfigurationOptions(ConfigurationToken, ProfileToken);
        }
        
        public System.Threading.Tasks.Task<MetadataConfigurationOptions> GetMetadataConfigurationOptionsAsync(string ConfigurationToken, string ProfileToken) {
            return base.Channel.GetMetadataConfigurationOptionsAsync(ConfigurationToken, ProfileToken);
        }
        
        public AudioOutputConfigurationOptions GetAudioOutputConfigurationOptions(string ConfigurationToken, string ProfileToken) {
            return base.Channel.GetAudioOutputConfigurationOptions(ConfigurationToken, ProfileToken);
        }
        
        public System.Threading.Tasks.Task<AudioOutputConfigurationOptions> GetAudioOutputConfigurationOptionsAsync(string ConfigurationToken, string ProfileToken) {
            return base.Channel.GetAudioOutputConfigurationOptionsAsync(ConfigurationToken, ProfileToken);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAudioDecoderConfigurationOptionsResponse Media2.GetAudioDecoderConfigurationOptions(GetAudioDecoderConfigurationOptionsRequest request) {
            return base.Channel.GetAudioDecoderConfigurationOptions(request);
        }
        
        public AudioEncoder2ConfigurationOptions[] GetAudioDecoderConfigurationOptions(string ConfigurationToken, string ProfileToken) {
            GetAudioDecoderConfigurationOptionsRequest inValue = new GetAudioDecoderConfigurationOptionsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.ProfileToken = ProfileToken;
            GetAudioDecoderConfigurationOptionsResponse retVal = ((Media2)(this)).GetAudioDecoderConfigurationOptions(inValue);
            return retVal.Options;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAudioDecoderConfigurationOptionsResponse> Media2.GetAudioDecoderConfigurationOptionsAsync(GetAudioDecoderConfigurationOptionsRequest request) {
            return base.Channel.GetAudioDecoderConfigurationOptionsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetAudioDecoderConfigurationOptionsResponse> GetAudioDecoderConfigurationOptionsAsync(string ConfigurationToken, string ProfileToken) {
            GetAudioDecoderConfigurationOptionsRequest inValue = new GetAudioDecoderConfigurationOptionsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.ProfileToken = ProfileToken;
            return ((Media2)(this)).GetAudioDecoderConfigurationOptionsAsync(inValue);
        }
        
        public EncoderInstanceInfo GetVideoEncoderInstances(string ConfigurationToken) {
            return base.Channel.GetVideoEncoderInstances(ConfigurationToken);
        }
        
        public System.Threading.Tasks.Task<EncoderInstanceInfo> GetVideoEncoderInstancesAsync(string ConfigurationToken) {
            return base.Channel.GetVideoEncoderInstancesAsync(ConfigurationToken);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetStreamUriResponse Media2.GetStreamUri(GetStreamUriRequest request) {
            return base.Channel.GetStreamUri(request);
        }
        
        public string GetStreamUri(string Protocol, string ProfileToken) {
            GetStreamUriRequest inValue = new GetStreamUriRequest();
            inValue.Protocol = Protocol;
            inValue.ProfileToken = ProfileToken;
            GetStreamUriResponse retVal = ((Media2)(this)).GetStreamUri(inValue);
            return retVal.Uri;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetStreamUriResponse> Media2.GetStreamUriAsync(GetStreamUriRequest request) {
            return base.Channel.GetStreamUriAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetStreamUriResponse> GetStreamUriAsync(string Protocol, string ProfileToken) {
            GetStreamUriRequest inValue = new GetStreamUriRequest();
            inValue.Protocol = Protocol;
            inValue.ProfileToken = ProfileToken;
            return ((Media2)(this)).GetStreamUriAsync(inValue);
        }
        
        public void StartMulticastStreaming(string ProfileToken) {
            base.Channel.StartMulticastStreaming(ProfileToken);
        }
        
        public System.Threading.Tasks.Task StartMulticastStreamingAsync(string ProfileToken) {
            return base.Channel.StartMulticastStreamingAsync(ProfileToken);
        }
        
        public void StopMulticastStreaming(string ProfileToken) {
            base.Channel.StopMulticastStreaming(ProfileToken);
        }
        
        public System.Threading.Tasks.Task StopMulticastStreamingAsync(string ProfileToken) {
            return base.Channel.StopMulticastStreamingAsync(ProfileToken);
        }
        
        public void SetSynchronizationPoint(string ProfileToken) {
            base.Channel.SetSynchronizationPoint(ProfileToken);
        }
        
        public System.Threading.Tasks.Task SetSynchronizationPointAsync(string ProfileToken) {
            return base.Channel.SetSynchronizationPointAsync(ProfileToken);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSnapshotUriResponse Media2.GetSnapshotUri(GetSnapshotUriRequest request) {
            return base.Channel.GetSnapshotUri(request);
        }
        
        public string GetSnapshotUri(string ProfileToken) {
            GetSnapshotUriRequest inValue = new GetSnapshotUriRequest();
            inValue.ProfileToken = ProfileToken;
            GetSnapshotUriResponse retVal = ((Media2)(this)).GetSnapshotUri(inValue);
            return retVal.Uri;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetSnapshotUriResponse> Media2.GetSnapshotUriAsync(GetSnapshotUriRequest request) {
            return base.Channel.GetSnapshotUriAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetSnapshotUriResponse> GetSnapshotUriAsync(string ProfileToken) {
            GetSnapshotUriRequest inValue = new GetSnapshotUriRequest();
            inValue.ProfileToken = ProfileToken;
            return ((Media2)(this)).GetSnapshotUriAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetVideoSourceModesResponse Media2.GetVideoSourceModes(GetVideoSourceModesRequest request) {
            return base.Channel.GetVideoSourceModes(request);
        }
        
        public VideoSourceMode[] GetVideoSourceModes(string VideoSourceToken) {
            GetVideoSourceModesRequest inValue = new GetVideoSourceModesRequest();
            inValue.VideoSourceToken = VideoSourceToken;
            GetVideoSourceModesResponse retVal = ((Media2)(this)).GetVideoSourceModes(inValue);
            return retVal.VideoSourceModes;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetVideoSourceModesResponse> Media2.GetVideoSourceModesAsync(GetVideoSourceModesRequest request) {
            return base.Channel.GetVideoSourceModesAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetVideoSourceModesResponse> GetVideoSourceModesAsync(string VideoSourceToken) {
            GetVideoSourceModesRequest inValue = new GetVideoSourceModesRequest();
            inValue.VideoSourceToken = VideoSourceToken;
            return ((Media2)(this)).GetVideoSourceModesAsync(inValue);
        }
        
        public bool SetVideoSourceMode(string VideoSourceToken, string VideoSourceModeToken) {
            return base.Channel.SetVideoSourceMode(VideoSourceToken, VideoSourceModeToken);
        }
        
        public System.Threading.Tasks.Task<bool> SetVideoSourceModeAsync(string VideoSourceToken, string VideoSourceModeToken) {
            return base.Channel.SetVideoSourceModeAsync(VideoSourceToken, VideoSourceModeToken);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetOSDsResponse Media2.GetOSDs(GetOSDsRequest request) {
            return base.Channel.GetOSDs(request);
        }
        
        public OSDConfiguration[] GetOSDs(string OSDToken, string ConfigurationToken) {
            GetOSDsRequest inValue = new GetOSDsRequest();
            inValue.OSDToken = OSDToken;
            inValue.ConfigurationToken = ConfigurationToken;
            GetOSDsResponse retVal = ((Media2)(this)).GetOSDs(inValue);
            return retVal.OSDs;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetOSDsResponse> Media2.GetOSDsAsync(GetOSDsRequest request) {
            return base.Channel.GetOSDsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetOSDsResponse> GetOSDsAsync(string OSDToken, string ConfigurationToken) {
            GetOSDsRequest inValue = new GetOSDsRequest();
            inValue.OSDToken = OSDToken;
            inValue.ConfigurationToken = ConfigurationToken;
            return ((Media2)(this)).GetOSDsAsync(inValue);
        }
        
        public OSDConfigurationOptions GetOSDOptions(string ConfigurationToken) {
            return base.Channel.GetOSDOptions(ConfigurationToken);
        }
        
        public System.Threading.Tasks.Task<OSDConfigurationOptions> GetOSDOptionsAsync(string ConfigurationToken) {
            return base.Channel.GetOSDOptionsAsync(ConfigurationToken);
        }
        
        public void SetOSD(OSDConfiguration OSD) {
            base.Channel.SetOSD(OSD);
        }
        
        public System.Threading.Tasks.Task SetOSDAsync(OSDConfiguration OSD) {
            return base.Channel.SetOSDAsync(OSD);
        }
        
        public string CreateOSD(OSDConfiguration OSD) {
            return base.Channel.CreateOSD(OSD);
        }
        
        public System.Threading.Tasks.Task<string> CreateOSDAsync(OSDConfiguration OSD) {
            return base.Channel.CreateOSDAsync(OSD);
        }
        
        public void DeleteOSD(string OSDToken) {
            base.Channel.DeleteOSD(OSDToken);
        }
        
        public System.Threading.Tasks.Task DeleteOSDAsync(string OSDToken) {
            return base.Channel.DeleteOSDAsync(OSDToken);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMasksResponse Media2.GetMasks(GetMasksRequest request) {
            return base.Channel.GetMasks(request);
        }
        
        public Mask[] GetMasks(string Token, string ConfigurationToken) {
            GetMasksRequest inValue = new GetMasksRequest();
            inValue.Token = Token;
            inValue.ConfigurationToken = ConfigurationToken;
            GetMasksResponse retVal = ((Media2)(this)).GetMasks(inValue);
            return retVal.Masks;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetMasksResponse> Media2.GetMasksAsync(GetMasksRequest request) {
            return base.Channel.GetMasksAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetMasksResponse> GetMasksAsync(string Token, string ConfigurationToken) {
            GetMasksRequest inValue = new GetMasksRequest();
            inValue.Token = Token;
            inValue.ConfigurationToken = ConfigurationToken;
            return ((Media2)(this)).GetMasksAsync(inValue);
        }
        
        public MaskOptions GetMaskOptions(string ConfigurationToken) {
            return base.Channel.GetMaskOptions(ConfigurationToken);
        }
        
        public System.Threading.Tasks.Task<MaskOptions> GetMaskOptionsAsync(string ConfigurationToken) {
            return base.Channel.GetMaskOptionsAsync(ConfigurationToken);
        }
        
        public void SetMask(Mask Mask) {
            base.Channel.SetMask(Mask);
        }
        
        public System.Threading.Tasks.Task SetMaskAsync(Mask Mask) {
            return base.Channel.SetMaskAsync(Mask);
        }
        
        public string CreateMask(Mask Mask) {
            return base.Channel.CreateMask(Mask);
        }
        
        public System.Threading.Tasks.Task<string> CreateMaskAsync(Mask Mask) {
            return base.Channel.CreateMaskAsync(Mask);
        }
        
        public void DeleteMask(string Token) {
            base.Channel.DeleteMask(Token);
        }
        
        public System.Threading.Tasks.Task DeleteMaskAsync(string Token) {
            return base.Channel.DeleteMaskAsync(Token);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
    }
}
