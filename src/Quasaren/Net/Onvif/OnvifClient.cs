/*
 * Builds and manages one group of WCF clients for a device's ONVIF services, all sharing a single
 * services URL and one set of WS-Security username credentials. The device type given to the
 * constructor fixes which services are built. SetURL then closes and recreates each chosen client
 * on one shared binding, while the event clients get their own binding with a longer send timeout.
 * SetCredentials stores a username token and puts it on every existing client in two places: an
 * endpoint behavior, whose message inspector writes the Security header, and the channel's
 * parameters, where that inspector looks the token up. TimeOffset feeds both DeviceTime and each
 * token handed to a channel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using Quasaren.Net.Security;

using Quasaren.Net.Onvif.devicemgmt;
using Quasaren.Net.Onvif.media;
using Quasaren.Net.Onvif.events;
using Quasaren.Net.Onvif.ptz;
using Quasaren.Net.Onvif.imaging;
using Quasaren.Net.Onvif.analytics;
using Quasaren.Net.Onvif.recording;
using Quasaren.Net.Onvif.search;
using Quasaren.Net.Onvif.replay;
using Quasaren.Net.Onvif.deviceio;
using Quasaren.Net.Onvif.receiver;
using Quasaren.Net.Onvif.display;
using Quasaren.Net.Onvif.analyticsdevice;

using Quasaren.Net.Onvif.services;
using System.Net;
using System.Xml.Linq;
using System.Xml;
using DateTime = System.DateTime;

namespace Quasaren.Net.Onvif
{
    public abstract class OnvifClient : ITimeProvider
    {
        #region Members

        /// <summary>
        /// Each client field stays null until SetURL, SetEventsURL or one of the Set…URL helpers
        /// builds it, and Close aborts it and sets it back to null.
        /// </summary>
        protected devicemgmt.DeviceClient device;
        protected EventPortTypeClient events;
        protected PullPointSubscriptionClient pullPointSubscriptionClient;
        protected NotificationProducerClient notificationProducerClient;
        protected MediaClient media;
        protected PTZClient ptz;
        protected ImagingPortClient imaging;
        protected AnalyticsEnginePortClient analyticsEngine;
        protected RecordingPortClient recording;
        protected SearchPortClient recordingSearch;
        protected ReplayPortClient replay;
        protected DeviceIOPortClient deviceIO;
        protected ReceiverPortClient receiver;
        protected DisplayPortClient display;
        protected AnalyticsDevicePortClient analyticsDevice;
        protected SubscriptionManagerClient subscriptionManager;

        /// <summary>
        /// Holds the last value given to Url, even when that value is null.
        /// </summary>
        private string urlServices;

        /// <summary>
        /// SOAP 1.2 envelope without WS-Addressing, built once by the static constructor and used
        /// only when UseSoap12 is true.
        /// </summary>
        private static MessageVersion Soap12;
        /// <summary>
        /// Fixed by the constructor; SetURL and SetEventsURL build only the services found in this
        /// list.
        /// </summary>
        private List<OnvifServiceType> supported;
        /// <summary>
        /// While this is non-null, every binding is created with its authorization flag set to
        /// true.
        /// </summary>
        private UsernameInfo authorization;
        /// <summary>
        /// Kept so that SetMediaURL, SetPtzURL and SetImagingURL can put the same credentials on
        /// the clients they rebuild later.
        /// </summary>
        private UsernameClientCredentials credentials;
        #endregion


        #region Properties
        public string Url
        {
            get { return urlServices; }
            set { SetURL(value); }
        }

        /// <summary>
        /// Returns DateTime of Onvif Device
        /// </summary>
        public DateTime DeviceTime
        {
            get
            {
                // The local clock is converted to UTC before adding the offset. For example,
                // 12:00:00 UTC with a TimeOffset of +30 s returns 12:00:30.
                DateTime utcTime = DateTime.Now;
                utcTime = utcTime.ToUniversalTime();
                return utcTime.Add(TimeOffset);
            }
        }

        /// <summary>
        /// Current Device time offset fron UTC
        /// </summary>
        public TimeSpan TimeOffset { get; set; } = TimeSpan.Zero;

        /// <summary>
        /// Read only when a binding is created, so changing it affects only the clients built after
        /// the change.
        /// </summary>
        private bool useSoap12 = false;


        /// <summary>
        /// Gets the pull point subscription client.
        /// </summary>
        /// <value>The pull point subscription client.</value>
        public PullPointSubscriptionClient PullPointSubscriptionClient1
        {
            get { return pullPointSubscriptionClient; }
            // Replacing the client here does not close the old one, but the next SetEventsURL
            // closes whatever client is stored at that time.
            set { pullPointSubscriptionClient = value; }
        }

        /// <summary>
        /// Gets the notification producer client.
        /// </summary>
        /// <value>The notification producer client.</value>
        public NotificationProducerClient NotificationProducerClient1
        {
            get { return notificationProducerClient; }
            set { notificationProducerClient = value; }
        }


        #endregion


        static OnvifClient()
        {
            // Built once for all instances. The global Expect100Continue switch stops HTTP
            // requests from waiting for a 100-Continue reply before sending the body.
            Soap12 = MessageVersion.CreateVersion(EnvelopeVersion.Soap12, AddressingVersion.None);
            ServicePointManager.Expect100Continue = false;
        }



        /// <summary>
        /// Chains to the device-type constructor with Any, so every value of OnvifServiceType is
        /// treated as supported.
        /// </summary>
        public OnvifClient() : this(OnvifDeviceType.Any)
        {
        }

        /// <summary>
        /// Constructor for Onvif client.
        /// </summary>
        /// <param name="url"> Services url </param>
        /// <param name="t"> DeviceType has effect on settings of Client, if DeviceType.Any is selected then all services are established </param>
        public OnvifClient(string url, OnvifDeviceType t) : this(t)
        {
            // Runs after the chained constructor has filled the supported list, so SetURL builds
            // the clients at once.
            Url = url;
        }

        /// <summary>
        /// Command timeout in milliseconds.
        /// </summary>
        public int CommandTimeout { get; set; } = 5000;


        /// <summary>
        /// Constructor for Onvif client.
        /// </summary>
        /// <param name="t">Type of the device.</param>

        public OnvifClient(OnvifDeviceType t)
        {
            // An OnvifDeviceType value that the switch does not handle yields an empty list, and
            // then SetURL builds no clients.
            supported = GetServicesForDevice(t);
        }


        /// <summary>
        /// Gets or sets a value indicating whether to use soap12
        /// </summary>
        /// <value><c>true</c> if use soap12; otherwise, <c>false</c>.</value>


        public bool UseSoap12
        {
            get { return useSoap12; }
            set { useSoap12 = value; }
        }



        /// <summary>
        /// Creates the binding.
        /// </summary>
        /// <param name="authorization">The authorization.</param>
        /// <returns>Binding.</returns>
        public Binding CreateBinding(bool authorization)
        {
            // Chooses the envelope: with UseSoap12 it is SOAP 1.2 without addressing, and without
            // it, SOAP 1.2 with WS-Addressing 1.0. CommandTimeout is passed through as given.
            return new OnvifBinding(authorization, UseSoap12 ? Soap12 : MessageVersion.Soap12WSAddressing10, CommandTimeout);
        }


        /// <summary>
        /// Sets the URL.
        /// </summary>
        /// <param name="url">The URL.</param>
        protected void SetURL(string url)
        {
            urlServices = url;
            // A null URL is stored but rebuilds nothing, so any clients built earlier stay as they
            // are.
            if (url == null) return;
            EndpointAddress EA = new EndpointAddress(url);
            // A single binding and endpoint address are shared by every client built below, except
            // the event clients, which SetEventsURL builds on a binding of their own.
            Binding binding = CreateBinding(authorization != null);

            ServicePoint sp = ServicePointManager.FindServicePoint(EA.Uri);
            // Turns off Expect100Continue for this particular host too, in case its service point
            // was created before the static setting applied.
            if (sp != null) sp.Expect100Continue = false;

            if (supported.Contains(OnvifServiceType.Analytics))
            {
                // Each old client is closed before it is replaced, so its channel is not left
                // open. Clients built in these blocks get no credentials here; SetCredentials
                // applies them.
                if (analyticsEngine != null)
                    analyticsEngine.Close();
                analyticsEngine = new AnalyticsEnginePortClient(binding, EA);
            }

            if (supported.Contains(OnvifServiceType.AnalyticsDevice))
            {
                if (analyticsDevice != null)
                    analyticsDevice.Close();
                analyticsDevice = new AnalyticsDevicePortClient(binding, EA);
            }

            if (supported.Contains(OnvifServiceType.DeviceIO))
            {
                if (this.deviceIO != null)
                    this.deviceIO.Close();
                this.deviceIO = new DeviceIOPortClient(binding, EA);
            }
            if (supported.Contains(OnvifServiceType.Device))
            {
                if (device != null)
                    device.Close();
                device = new devicemgmt.DeviceClient(binding, EA);
            }

            if (supported.Contains(OnvifServiceType.Display))
            {
                if (this.display != null)
                    this.display.Close();
                this.display = new DisplayPortClient(binding, EA);
            }
            if (supported.Contains(OnvifServiceType.Events))
            {
                // Event clients are given only the URL because SetEventsURL creates its own
                // binding with a longer send timeout.
                SetEventsURL(url);

            }
            if (supported.Contains(OnvifServiceType.Imaging))
            {
                // Imaging, Media and PTZ go through their public helpers, which also put any
                // stored credentials on the new client.
                SetImagingURL(url, binding);
            }

            if (supported.Contains(OnvifServiceType.Media))
            {
                SetMediaURL(url, binding);
            }
            if (supported.Contains(OnvifServiceType.PTZ))
            {
                SetPtzURL(url, binding);
            }

            if (supported.Contains(OnvifServiceType.Receiver))
            {
                if (this.receiver != null)
                    this.receiver.Close();
                this.receiver = new ReceiverPortClient(binding, EA);
            }
            if (supported.Contains(OnvifServiceType.RecordingControl))
            {
                if (this.recording != null)
                    this.recording.Close();
                this.recording = new RecordingPortClient(binding, EA);
            }
            if (supported.Contains(OnvifServiceType.ReplayControl))
            {
                if (this.replay != null)
                    this.replay.Close();
                this.replay = new ReplayPortClient(binding, EA);
            }
            if (supported.Contains(OnvifServiceType.RecordingSearch))
            {
                if (recordingSearch != null)
                    recordingSearch.Close();
                recordingSearch = new SearchPortClient(binding, EA);
            }
        }


        /// <summary>
        /// Sets the media URL.
        /// </summary>
        /// <param name="url">The URL.</param>
        /// <param name="binding">The binding.</param>
        public void SetMediaURL(string url, Binding binding = null)
        {
            var ea = new EndpointAddress(url);

            // A caller that passes no binding gets one built from the current authorization state
            // and UseSoap12.
            if (binding == null)
                binding = CreateBinding(authorization != null);
            if (media != null)
                media.Close();
            media = new MediaClient(binding, ea);
            if (credentials != null)
            {
                // Credentials are applied both as an endpoint behavior, which writes the header,
                // and as a channel parameter, which holds the token that the behavior reads.
                SetServiceCredentials(media.ChannelFactory.Endpoint, credentials);
                SetServiceCredentials(media.InnerChannel, credentials);
            }
        }
        /// <summary>
        /// Sets the ptz URL.
        /// </summary>
        /// <param name="url">The URL.</param>
        /// <param name="binding">The binding.</param>
        public void SetPtzURL(string url, Binding binding = null)
        {
            // Works the same way as SetMediaURL, for the PTZ client.
            var ea = new EndpointAddress(url);
            if (binding == null)
                binding = CreateBinding(authorization != null);

            if (ptz != null)
                ptz.Close();
            ptz = new PTZClient(binding, ea);
            if (credentials != null)
            {
                SetServiceCredentials(ptz.ChannelFactory.Endpoint, credentials);
                SetServiceCredentials(ptz.InnerChannel, credentials);
            }
        }
        /// <summary>
        /// Sets the imaging URL.
        /// </summary>
        /// <param name="url">The URL.</param>
        /// <param name="binding">The binding.</param>
        /// 
        public void SetImagingURL(string url, Binding binding = null)
        {
            // Works the same way as SetMediaURL, for the imaging client.
            var ea = new EndpointAddress(url);
            if (binding == null)
                binding = CreateBinding(authorization != null);

            if (imaging != null)
                imaging.Close();
            imaging = new ImagingPortClient(binding, ea);
            if (credentials != null)
            {
                SetServiceCredentials(imaging.ChannelFactory.Endpoint, credentials);
                SetServiceCredentials(imaging.InnerChannel, credentials);
            }
        }

        /// <summary>
        /// Sets the events URL.
        /// </summary>
        /// <param name="url">The URL.</param>
        public void SetEventsURL(string url, ReferenceParametersType refParam = null)
        {
            EndpointAddress EA = new EndpointAddress(url);
            Binding binding = CreateBinding(authorization != null);
            // Event calls such as pull-point requests can wait on the device, so this binding gets
            // an 80-second send timeout instead of the default.
            binding.SendTimeout = TimeSpan.FromSeconds(80);
            // The clients are rebuilt only for a supported Events service, but the credentials
            // block below still runs on any event clients that already exist.
            if (supported.Contains(OnvifServiceType.Events))
            {
                if (this.events != null)
                    this.events.Close();
                this.events = new EventPortTypeClient(binding, EA);
                if (pullPointSubscriptionClient != null)
                    pullPointSubscriptionClient.Close();
                pullPointSubscriptionClient = new PullPointSubscriptionClient(binding, EA);
                if (notificationProducerClient != null)
                    notificationProducerClient.Close();
                notificationProducerClient = new NotificationProducerClient(binding, EA);
                if (subscriptionManager != null)
                    subscriptionManager.Close();
                subscriptionManager = new SubscriptionManagerClient(binding, EA);
            }

            if (authorization != null)
            {

                // Builds a fresh credentials object from the current authorization instead of
                // using the stored field.
                UsernameClientCredentials credentials = new UsernameClientCredentials(authorization, this);
                // Only the endpoint behaviors receive refParam, so the reference-parameter header
                // is added to requests from these four event clients.
                if (this.events != null)
                    SetServiceCredentials(this.events.ChannelFactory.Endpoint, credentials, refParam);
                if (pullPointSubscriptionClient != null)
                    SetServiceCredentials(pullPointSubscriptionClient.ChannelFactory.Endpoint, credentials, refParam);
                if (notificationProducerClient != null)
                    SetServiceCredentials(notificationProducerClient.ChannelFactory.Endpoint, credentials, refParam);
                if (subscriptionManager != null)
                    SetServiceCredentials(subscriptionManager.ChannelFactory.Endpoint, credentials, refParam);
                if (this.events != null)
                    SetServiceCredentials(this.events.InnerChannel, credentials);
                if (pullPointSubscriptionClient != null)
                    SetServiceCredentials(pullPointSubscriptionClient.InnerChannel, credentials);
                if (notificationProducerClient != null)
                    SetServiceCredentials(notificationProducerClient.InnerChannel, credentials);
                if (subscriptionManager != null)
                    SetServiceCredentials(subscriptionManager.InnerChannel, credentials);
            }
        }




        /// <summary>
        /// Sets the login credentials.
        /// </summary>
        /// <param name="user">The user.</param>
        /// <param name="password">The password.</param>
        public void SetCredentials(string user, string password)
        {
            // The first call rebuilds every client, because the clients built before it used a
            // binding without authorization. Later calls only replace the token on the existing
            // clients.
            if (authorization == null)
            {
                authorization = new UsernameInfo(user, password);
                SetURL(urlServices);
            }
            else
                authorization = new UsernameInfo(user, password);

            // Stored so that clients rebuilt later by the Media, PTZ and Imaging helpers pick up
            // the same credentials.
            credentials = new UsernameClientCredentials(authorization, this);
            if (device != null)
                SetServiceCredentials(device.ChannelFactory.Endpoint, credentials);
            if (analyticsEngine != null)
                SetServiceCredentials(analyticsEngine.ChannelFactory.Endpoint, credentials);
            if (analyticsDevice != null)
                SetServiceCredentials(analyticsDevice.ChannelFactory.Endpoint, credentials);
            if (this.deviceIO != null)
                SetServiceCredentials(this.deviceIO.ChannelFactory.Endpoint, credentials);
            if (this.display != null)
                SetServiceCredentials(this.display.ChannelFactory.Endpoint, credentials);
            // This replaces the endpoint behavior on the event clients with one that carries no
            // reference parameters, including any that SetEventsURL installed with refParam.
            if (this.events != null)
                SetServiceCredentials(this.events.ChannelFactory.Endpoint, credentials);
            if (pullPointSubscriptionClient != null)
                SetServiceCredentials(pullPointSubscriptionClient.ChannelFactory.Endpoint, credentials);
            if (notificationProducerClient != null)
                SetServiceCredentials(notificationProducerClient.ChannelFactory.Endpoint, credentials);
            if (this.imaging != null)
                SetServiceCredentials(this.imaging.ChannelFactory.Endpoint, credentials);
            if (this.media != null)
                SetServiceCredentials(this.media.ChannelFactory.Endpoint, credentials);
            if (this.ptz != null)
                SetServiceCredentials(this.ptz.ChannelFactory.Endpoint, credentials);
            if (this.receiver != null)
                SetServiceCredentials(this.receiver.ChannelFactory.Endpoint, credentials);
            if (this.recording != null)
                SetServiceCredentials(this.recording.ChannelFactory.Endpoint, credentials);
            if (this.replay != null)
                SetServiceCredentials(this.replay.ChannelFactory.Endpoint, credentials);
            if (recordingSearch != null)
                SetServiceCredentials(recordingSearch.ChannelFactory.Endpoint, credentials);
            if (subscriptionManager != null)
                SetServiceCredentials(subscriptionManager.ChannelFactory.Endpoint, credentials);


            // The second pass puts the username token into each channel's parameters, where the
            // message inspector expects to find it when a request is sent.
            if (device != null)
                SetServiceCredentials(device.InnerChannel, credentials);
            if (analyticsEngine != null)
                SetServiceCredentials(analyticsEngine.InnerChannel, credentials);
            if (analyticsDevice != null)
                SetServiceCredentials(analyticsDevice.InnerChannel, credentials);
            if (this.deviceIO != null)
                SetServiceCredentials(this.deviceIO.InnerChannel, credentials);
            if (this.display != null)
                SetServiceCredentials(this.display.InnerChannel, credentials);
            if (this.events != null)
                SetServiceCredentials(this.events.InnerChannel, credentials);
            if (pullPointSubscriptionClient != null)
                SetServiceCredentials(pullPointSubscriptionClient.InnerChannel, credentials);
            if (notificationProducerClient != null)
                SetServiceCredentials(notificationProducerClient.InnerChannel, credentials);
            if (this.imaging != null)
                SetServiceCredentials(this.imaging.InnerChannel, credentials);
            if (this.media != null)
                SetServiceCredentials(this.media.InnerChannel, credentials);
            if (this.ptz != null)
                SetServiceCredentials(this.ptz.InnerChannel, credentials);
            if (this.receiver != null)
                SetServiceCredentials(this.receiver.InnerChannel, credentials);
            if (this.recording != null)
                SetServiceCredentials(this.recording.InnerChannel, credentials);
            if (this.replay != null)
                SetServiceCredentials(this.replay.InnerChannel, credentials);
            if (recordingSearch != null)
                SetServiceCredentials(recordingSearch.InnerChannel, credentials);
            if (subscriptionManager != null)
                SetServiceCredentials(subscriptionManager.InnerChannel, credentials);
        }

        /// <summary>
        /// Closes and recreates the events clients
        /// </summary>
        /// <param name="url"></param>
        public void ResetEvents(string url, ReferenceParametersType refParam = null)
        {
            // Closes and rebuilds the event clients through the same path as SetEventsURL.
            SetEventsURL(url, refParam);
        }

        /// <summary>
        /// Removes the credentials.
        /// </summary>
        public void RemoveCredentials()
        {
            // Clearing authorization before SetURL makes the rebuilt clients use a binding without
            // authorization. The stored credentials field is cleared too.
            authorization = null;
            credentials = null;
            SetURL(urlServices);
        }

        private XElement XmlElementToXelement(XmlElement e)
        {
            // Converts by reparsing the element's outer XML, so the result is a separate copy; a
            // null input returns null.
            if (e != null)
                return XElement.Parse(e.OuterXml);
            else return null;
        }


        /// <summary>
        /// Sets parameters needed for authentization to service
        /// </summary>
        /// <param name="serviceEP"></param>
        private void SetServiceCredentials(ServiceEndpoint serviceEP, UsernameClientCredentials credentials, ReferenceParametersType refParam = null)
        {
            // Clearing first means repeated calls leave exactly one CustomBehavior on the endpoint
            // instead of adding another message inspector each time.
            serviceEP.EndpointBehaviors.Clear();
            // Only the first element of refParam.Any is used; a null refParam, null Any or empty
            // Any gives a behavior with no reference parameters.
            serviceEP.EndpointBehaviors.Add(new CustomBehavior(XmlElementToXelement(refParam?.Any?.FirstOrDefault())));
        }

        /// <summary>
        /// Sets parameters needed for authentization to service
        /// </summary>
        /// <param name="channel"></param>
        private void SetServiceCredentials(IClientChannel channel, UsernameClientCredentials credentials)
        {
            if (credentials != null)
            {
                // Any earlier parameters on the channel are cleared, so the channel holds only the
                // newest token, built with the current TimeOffset.
                var properties = ChannelParameters.Of(channel);
                properties.Clear();
                properties.Add(new UsernameToken(credentials.UsernameInfo, TimeOffset));
            }
        }

        /// <summary>
        /// Close and Dispose
        /// </summary>
        public void Close()
        {
            // Clients are aborted rather than closed, so pending calls are cut off without
            // waiting. Clearing authorization means that a later SetURL builds bindings without
            // authorization.
            authorization = null;
            if (device != null)
                device.Abort();
            device = null;
            if (analyticsEngine != null)
                analyticsEngine.Abort();
            analyticsEngine = null;
            if (analyticsDevice != null)
                analyticsDevice.Abort();
            analyticsDevice = null;
            if (this.deviceIO != null)
                this.deviceIO.Abort();
            this.deviceIO = null;
            if (this.display != null)
                this.display.Abort();
            this.display = null;
            if (this.events != null)
                this.events.Abort();
            this.events = null;
            if (pullPointSubscriptionClient != null)
                pullPointSubscriptionClient.Abort();
            pullPointSubscriptionClient = null;
            if (notificationProducerClient != null)
                notificationProducerClient.Abort();
            notificationProducerClient = null;
            if (this.imaging != null)
                this.imaging.Abort();
            this.imaging = null;
            if (this.media != null)
                this.media.Abort();
            this.media = null;
            if (this.ptz != null)
                this.ptz.Abort();
            this.ptz = null;
            if (this.receiver != null)
                this.receiver.Abort();
            this.receiver = null;
            if (this.recording != null)
                this.recording.Abort();
            this.recording = null;
            if (this.replay != null)
                this.replay.Abort();
            this.replay = null;
            if (recordingSearch != null)
                recordingSearch.Abort();
            recordingSearch = null;
            if (subscriptionManager != null)
                subscriptionManager.Abort();
            subscriptionManager = null;
        }
        /// <summary>
        /// Closes the events: EventPortType, PullPointSubscription, SubscriptionManager and NotificationProducer
        /// </summary>
        public void CloseEvents()
        {
            // Aborts the four event clients but keeps their references, and SetEventsURL or
            // ResetEvents later replaces them.
            this.events?.Abort();
            pullPointSubscriptionClient?.Abort();
            notificationProducerClient?.Abort();
            subscriptionManager?.Abort();
        }


        /// <summary>
        /// Gets the list of services for the DeviceType.
        /// </summary>
        /// <param name="dt">The type of device.</param>
        /// <returns>List of OnvifServiceType.</returns>
        internal static List<OnvifServiceType> GetServicesForDevice(OnvifDeviceType dt)
        {
            List<OnvifServiceType> list = new List<OnvifServiceType>();

            // Each named device type adds its own fixed set of services, and every one of these
            // sets includes Device and Events.
            switch (dt)
            {
                case OnvifDeviceType.NVT:
                    list.AddRange(new OnvifServiceType[] { OnvifServiceType.Device, OnvifServiceType.Events, OnvifServiceType.Media, OnvifServiceType.DeviceIO, OnvifServiceType.PTZ, OnvifServiceType.Imaging });
                    break;
                case OnvifDeviceType.NVS:
                    list.AddRange(new OnvifServiceType[] { OnvifServiceType.Device, OnvifServiceType.Events, OnvifServiceType.RecordingControl, OnvifServiceType.RecordingSearch, OnvifServiceType.ReplayControl, OnvifServiceType.Receiver });
                    break;
                case OnvifDeviceType.NVD:
                    list.AddRange(new OnvifServiceType[] { OnvifServiceType.Device, OnvifServiceType.Events, OnvifServiceType.DeviceIO, OnvifServiceType.Display, OnvifServiceType.Receiver });
                    break;
                case OnvifDeviceType.NVA:
                    list.AddRange(new OnvifServiceType[] { OnvifServiceType.Device, OnvifServiceType.Events, OnvifServiceType.Analytics, OnvifServiceType.AnalyticsDevice, OnvifServiceType.Receiver });
                    break;
                case OnvifDeviceType.Any:
                    // Any adds every value declared in OnvifServiceType, in declaration order.
                    list.AddRange((OnvifServiceType[])Enum.GetValues(typeof(OnvifServiceType)));
                    break;
            }
            return list;
        }


        /// <summary>
        /// Message class for custom clients
        /// </summary>
        public class CustomMessageInspector : IClientMessageInspector
        {

            public XElement ReferenceParameters { get; set; }

            public void AfterReceiveReply(ref Message reply, object correlationState)
            {
                // Marks the WS-Security header of a reply as understood, so that the WCF check on
                // must-understand headers does not reject the reply.
                int index = reply.Headers.FindHeader("Security", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd");
                if (index > -1)
                    reply.Headers.UnderstoodHeaders.Add(reply.Headers[index]);
            }

            public object BeforeSendRequest(ref Message request, IClientChannel channel)
            {
                // Builds a new Security header for every outgoing request from the token stored in
                // the channel's parameters.
                var securityHeader = CreateSecurityHeader(channel);
                request.Headers.Add(securityHeader);
                if (ReferenceParameters != null)
                {
                    var txHeader = new ReferenceParametersHeader(ReferenceParameters);
                    request.Headers.Add(txHeader);
                }

                // No correlation state is passed on, because AfterReceiveReply does not use any.
                return null;
            }

            private SecurityHeader CreateSecurityHeader(IClientChannel channel)
            {
                var parameters = ChannelParameters.Of(channel);
                // First() throws InvalidOperationException when the channel has no UsernameToken,
                // so a channel must get credentials before it sends a request through this
                // inspector.
                var item = parameters.OfType<UsernameToken>().First();

                return new SecurityHeader(item);
            }
            /// <summary>
            /// Writes a reference parameter as a header that carries the element's own name and
            /// namespace.
            /// </summary>
            public class ReferenceParametersHeader : MessageHeader
            {
                private XElement _refParam;
                public ReferenceParametersHeader(XElement refParam)
                {
                    _refParam = refParam;
                }

                public override bool IsReferenceParameter => true;
                public override string Name => _refParam?.Name?.LocalName;
                public override string Namespace => _refParam?.Name?.Namespace?.NamespaceName;
                protected override void OnWriteHeaderContents(XmlDictionaryWriter writer, MessageVersion messageVersion)
                {
                    // Writes only the concatenated text of the element, so any child elements are
                    // not carried over as markup.
                    writer.WriteValue(_refParam.Value);
                }
            }
            public class SecurityHeader : MessageHeader
            {
                /// <summary>
                /// wsse is the namespace of the Security header and of its Username, Password and
                /// Nonce elements; wsu is the namespace of Created.
                /// </summary>
                readonly string wsse =
                 "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
                readonly string wsu =
                    "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";

                public SecurityHeader(UsernameToken token)
                {
                    Token = token;
                }

                public UsernameToken Token { get; private set; }
                public override string Name => "Security";

                public override string Namespace
                {
                    get
                    {
                        return wsse;
                    }
                }

                /// <summary>
                /// Sent as not must-understand, so a device that does not process the header can
                /// still accept the request.
                /// </summary>
                public override bool MustUnderstand => false;

                protected override void OnWriteHeaderContents(
                    XmlDictionaryWriter writer, MessageVersion messageVersion)
                {
                    // user name token
                    XElement userNameToken = CreateUserNameToken();
                    // write directly to header
                    userNameToken.WriteTo(writer);
                }



                private XElement CreateUserNameToken()
                {
                    string passType = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0#PasswordDigest";
                    string nonceEncoding = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-soap-message-security-1.0#Base64Binary";
                    // Each of the three token values is read once for every header written, so
                    // each request gets the values the token gives at that moment.
                    var createdString = Token.GetCreatedAsString();
                    var passwordDigest = Token.GetPasswordDigestAsBase64();
                    var nonceString = Token.GetNonceAsBase64();

                    // Produces UsernameToken with Username, Password (typed as a digest) and a
                    // Base64 Nonce, all in wsse, followed by Created in wsu. The Type and
                    // EncodingType attributes carry no namespace.
                    var userNameTokenXml = new XElement(
                        XName.Get("UsernameToken", wsse),
                            new XElement(XName.Get("Username", wsse), Token.UsernameInfo.Username),
                            new XElement(XName.Get("Password", wsse), new XAttribute(XName.Get("Type"), passType),
                                    new XText(passwordDigest)),
                                    new XElement(XName.Get("Nonce", wsse), new XAttribute(XName.Get("EncodingType"), nonceEncoding), new XText(nonceString)),
                         new XElement(XName.Get("Created", wsu), createdString));
                    return userNameTokenXml;
                }
            }
        }

        /// <summary>
        /// Behavior class for custom clients
        /// </summary>
        public class CustomBehavior : IEndpointBehavior
        {




            /// <summary>
            /// One inspector instance is shared by every channel whose client runtime this behavior
            /// is applied to.
            /// </summary>
            private CustomMessageInspector msgInspector;
            public CustomBehavior(XElement referenceParameters = null)
            {
                msgInspector = new CustomMessageInspector { ReferenceParameters = referenceParameters };
            }
            /// <summary>
            /// Registers the inspector on the client side only; the binding-parameter, dispatch and
            /// validation hooks do nothing.
            /// </summary>
            public void ApplyClientBehavior(ServiceEndpoint serviceEndpoint, ClientRuntime behavior)
            {
                behavior.MessageInspectors.Add(msgInspector);
            }

            public void AddBindingParameters(ServiceEndpoint endpoint,
                                    BindingParameterCollection bindingParameters)
            { }

            public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
            { }

            public void Validate(ServiceEndpoint endpoint)
            { }


        }



    }
}
