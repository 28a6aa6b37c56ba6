using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;

using Seldelor.Utilities.Communication;
using Seldelor.Utilities.Logger;
using Seldelor.Utilities.Serializers;

using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Events.Device;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Users;
using Quasaren.Common.QuasarenLogger;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using Quasaren.Common.VssCommon.VideoEvents;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using Quasaren.Devices.OnvifDevice;
using Quasaren.Devices.TV;
using Quasaren.TvSdk;
using Quasaren.TvSdkx86;
using static Quasaren.Vss.Configuration;
using Quasaren.Vss.Devices;
using Quasaren.Vss.Enums;


using SearcherDevices.Utilities;

using rt = Quasaren.Common.Static.StaticTexts;
using NvIp_DN = Quasaren.Devices.TV;
using Series6000 = Quasaren.Devices.TV;

namespace Quasaren.Devices.TV
{
  [Serializable]
  public abstract partial class TvDevice : OnvifDevice.OnvifDevice, IDynamicStreams, IChangeIP, IAnalyticsExtras, IHttpConnection, IActivationDevice
  {
    /// <summary>
    /// Optional diagnostics for long-polling messages: settings come from a configuration file, and
    /// matching messages are appended to a per-device text log.
    /// </summary>
    public class LongPollingDebug : IConfigurationSave
    {
      /// <summary>
      /// Cached singleton; it stays null, and Instance keeps returning null, until the
      /// configuration file exists.
      /// </summary>
      static LongPollingDebug instance;

      /// <summary>
      /// When true, each logged message is followed by its raw XML as well as its ToString text.
      /// </summary>
      public bool XmlToOutput { get; set; }
      /// <summary>
      /// Filter of SmartType values to log; an empty or null list means every type is logged.
      /// </summary>
      public List<Common.Devices.CameraApi.TV.Cgi.LongPolling.Messages.SmartType> EventTypes { get; set; } = new List<Common.Devices.CameraApi.TV.Cgi.LongPolling.Messages.SmartType>( );

      /// <summary>
      /// Returns true when the list is null or empty, so an unconfigured filter passes everything;
      /// otherwise it returns true only for listed types.
      /// </summary>
      public bool EventToOutput( Common.Devices.CameraApi.TV.Cgi.LongPolling.Messages.SmartType st )
      {
        if( this.EventTypes?.Count>0 )
          return this.EventTypes.Contains( st );
        return true;
      }

      /// <summary>
      /// Appends one message to the debug log; deviceInfo, when given, is added to the file name so
      /// each device gets its own file.
      /// </summary>
      public void Log( Common.Devices.CameraApi.TV.Cgi.LongPolling.Messages.PullMessage msg, string deviceInfo = null )
      {
        // Every I/O or formatting exception is swallowed, so diagnostics can never break the
        // message handler that calls this.
        try
        {
          // For example, deviceInfo "cam1" yields the file name "LongPollingDebug - cam1.log";
          // with null the name is "LongPollingDebug.log".
          string fileNameExt = deviceInfo != null ? " - " + deviceInfo : "";
          if( msg != null )
            if( EventToOutput( msg.SmartType ) )
            {
              // The StreamWriter is opened in append mode and disposed after each message, so the
              // file is opened and closed per message and earlier entries are kept.
              using( var log = new StreamWriter( Paths.GetLogPath( "LongPollingDebug" + fileNameExt + ".log" ), true ) )
              {
                log.WriteLine( msg.ToString( ) );
                if( XmlToOutput )
                  log.WriteLine( msg.Xml );
              }
            }
        }
        catch
        {
        }
      }

      /// <summary>
      /// Lazy loader: returns null whenever the configuration file is absent, so every caller must
      /// handle a null instance.
      /// </summary>
      public static LongPollingDebug Instance
      {
        get
        {
          // The file check runs only while nothing is cached; once an instance exists, later
          // changes to the file are not reloaded.
          if( instance == null )
            if( File.Exists( Paths.GetConfigurationPath( "LongPollingDebug.xml" ) ) )
            {
              instance = Storage.Load<LongPollingDebug>( );
              // If the file exists but cannot be loaded, a default is built with every SmartType
              // listed and written back as JSON, so the next load finds a complete filter.
              if( instance == null )
              {
                instance = new LongPollingDebug
                {
                  EventTypes = Enum.GetValues( typeof( Common.Devices.CameraApi.TV.Cgi.LongPolling.Messages.SmartType ) ).Cast<Common.Devices.CameraApi.TV.Cgi.LongPolling.Messages.SmartType>( ).ToList( )
                };
                Storage.Save( instance, SerializationMethod.Json );
              }
            }
          return instance;
        }
      }
    }

    /// <summary>
    /// Time of the last digital output change, read by IsSetOutput; NonSerialized, so a
    /// deserialized device starts from DateTime's default value.
    /// </summary>
    [NonSerialized]  DateTime timeLastDOSet;
    [NonSerialized]  int senitivity = 0;


    /// <summary>
    /// Main address of the device (rtsp, http, ...) for streaming, applications.
    /// If device has resource (user, password,...) inside normaly url address, result is without this additional information.
    /// </summary>
    public virtual Uri Uri
    {
      get
      {
        var s = $"http://{Address.GetIP()}:{WWWPort}";
        return new Uri( s );
      }
    }

    /// <summary>
    /// Vendor HTTP client; null until the first DoConnect, replaced on every connect, and closed by
    /// UnsubscribeEvents. NonSerialized, so it never outlives the session.
    /// </summary>
    [NonSerialized]  Common.Devices.CameraApi.TV.TvAPI api;
    /// <summary>
    /// Device details from the last successful GetDeviceDetails call; excluded from both XML and
    /// binary serialization, so it is empty after loading until the device connects.
    /// </summary>
    [XmlIgnore]
    [field: NonSerialized]
    public Common.Devices.CameraApi.TV.Cgi.Messages.Detail Details { get; private set; }
    /// <summary>
    /// Model has thermal stream?
    /// </summary>
    public bool IsThermalModel { get; set; }
    /// <summary>
    /// Model supports fisheye stream on last channel?
    /// </summary>
    public bool IsFisheyeModel { get; set; }
    /// <summary>
    /// Thermal stream, that supports enabling events by Event APIs.
    /// </summary>
    public ICamera ThermalStream => IsThermalModel ? Cameras?.Last( ) : null;

    /// <summary>
    /// Fixes the RTSP port at 554 and makes sure the digital I/O object exists with exactly the
    /// input and output counts the model declares.
    /// </summary>
    public TvDevice( QuasarenObject owner, int channels )
        : base( owner, channels )
    {
      RtspPort = 554;

      // The DIO is rebuilt only when it is missing or its counts differ from InputsMax/OutputsMax,
      // e.g. a stored DIO with 1 input on a model declaring 2 is recreated; a matching DIO is kept
      // as is.
      if( !( DIO != null && DIO.Inputs.Count == InputsMax && DIO.Outputs.Count == OutputsMax ) )
        CreateDIO( InputsMax, OutputsMax );
    }

    /// <summary>
    /// Offers four methods: Onvif, Default, IPOlympus (vendor long polling) and NoInitialization. A
    /// fresh list is returned on each call, so callers may change it without affecting the device.
    /// </summary>
    public override List<EventsSubscriptionType> AvailableEventSubscribtions
    {
      get
      {
        var l = new List<EventsSubscriptionType>( ) { EventsSubscriptionType.Onvif, EventsSubscriptionType.Default, EventsSubscriptionType.IPOlympus, EventsSubscriptionType.NoInitialization };
        return l;
      }
    }

    int portEvents;
    /// <summary>
    /// With IPOlympus the vendor long-polling channel is used instead of ONVIF; api must already
    /// exist, which DoConnect ensures.
    /// </summary>
    protected override void SubscribeEvents( )
    {
      if( this.EventsNotificationMethod == EventsSubscriptionType.IPOlympus )
      {
        // A port of zero or less means no long-polling endpoint was reported; the method then
        // returns without subscribing, and it does not fall back to ONVIF.
        var port = api.GetLongPollingPort( );
        if( port > 0 )
        {
          api.SubscribeEvents( this.LongPolling_MessageArrive, port );
        }
      }
      else
        base.SubscribeEvents( );
    }

    /// <summary>
    /// Always detaches the long-polling handler and closes the client when one exists, whatever the
    /// current subscription method, and then lets the base undo ONVIF subscriptions.
    /// </summary>
    protected override void UnsubscribeEvents( )
    {
      if( api != null )
      {
        api.UnsubscribeEvents( this.LongPolling_MessageArrive );
        api.Close( );
      }
      base.UnsubscribeEvents( );
    }

    /// <summary>
    /// Connect sequence: build a fresh client, read details, decide the thermal flag, run the ONVIF
    /// connect, then check the long-polling subscription, the MAC address and analytics. A result
    /// other than Ok from any step stops the sequence.
    /// </summary>
    protected override ReturnCode DoConnect( )
    {
      // Any previous client is closed before it is replaced, so a reconnect never leaves two
      // long-polling sessions open.
      this.api?.Close( );
      this.api = new Common.Devices.CameraApi.TV.TvAPI( this.Address, new NetworkCredential( this.Login, this.Password ), QuasarenLogger.Instance.Video as IItemsLogger )
      {
        WwwPort = WWWPort
      };
      // The long-polling debug output follows the global DebugLogger setup flag, read at each
      // connect.
      api.LongPolling.EnableDebug = Quasaren.Common.Root.Setup.DebugLogger;
      Details = api?.GetDeviceDetails( );

      // IsThermalModel is changed only when details with a Property section arrive; otherwise it
      // keeps its earlier, possibly deserialized, value.
      if( Details?.Property != null )
        IsThermalModel = !string.IsNullOrEmpty( Details?.Property?.ThermalVersion );

      // Set before base.DoConnect runs, so the long-polling client already knows whether to
      // include thermal events when the connect path subscribes.
      api.LongPolling.SubscribeThermal = IsThermalModel;

      // The base connect result is returned unchanged on failure; the checks below run only after
      // an Ok.
      ReturnCode result = base.DoConnect( );
      if( result != ReturnCode.Ok )
        return result;
      else
      {
        // With IPOlympus, a connect whose long-polling subscription did not succeed reports Error
        // even though ONVIF connected.
        if( EventsNotificationMethod == EventsSubscriptionType.IPOlympus )
        {
          if( api?.LongPolling?.IsSubscribed != true )
            return ReturnCode.Error;
        }

        // Devices whose first interface MAC is not recognized by CalsavexMACs are rejected with
        // ObjectDifferent, unless the application runs in TestMode.
        var macAddr = GetMacAddress( );
        if( !CalsavexMACs.IsCalsavexMAC( macAddr ) && !Quasaren.Common.Static.Version.TestMode )
          return ReturnCode.ObjectDifferent;

        // Analytics are read fresh on each connect; when the read fails (null), the previous list
        // and camera analytics setup are left unchanged.
        AnalysisType[ ] myAnalytics = ReadAnalyticsType( );
        if( myAnalytics != null )
        {
          // Assigning through the property also writes a DeviceAvailableAnalytics log entry.
          AvailableAnalyticsType = myAnalytics;
          //Create new smartChannel or delete, if is not analytic
          foreach( var ch in _cameras )
          {
            ( ch as TvCamera ).InitializeAnalytics( );
          }
        }
        return result;
      }
    }

    byte[] macAddr;
    protected override void OnConnected( DeviceEventArgs e )
    {
      base.OnConnected( e );
    }

    /// <summary>
    /// Returns the hardware address of the first network interface reported by the ONVIF device
    /// service, as text in the device's own format.
    /// </summary>
    protected string GetMacAddress( )
    {
      var interfaces = Services.Device.GetNetworkInterfaces( );
      string mac = interfaces[ 0 ].Info.HwAddress;

      return mac;
    }



    /// <summary>
    /// Extends the base model check: when the base rejects the model, names containing
    /// "2DN2016AHIRv2" are still accepted.
    /// </summary>
    protected override bool CheckDeviceModel( )
    {
      var res = base.CheckDeviceModel( );
      if( !res )
        return GetModelName( )?.Contains( "2DN2016AHIRv2" ) == true;
      return res;
    }

    /// <summary>
    /// Takes the base model name and passes it through TvAPI.CorrectTheModelName, so model checks
    /// and comparisons use the corrected form.
    /// </summary>
    protected override string GetModelName( )
    {
      var result = base.GetModelName( );
      result = Common.Devices.CameraApi.TV.TvAPI.CorrectTheModelName( result );
      return result;
    }

    /// <summary>
    /// Finds the first class in this assembly that derives from TvDevice and whose name contains
    /// the given text. Matching is by substring, so a name can also match longer type names that
    /// contain it, and then the first type in GetTypes order is returned.
    /// </summary>
    internal static Type GetTypeByName(string name)
    {
      Assembly assem = typeof(TvDevice).Module.Assembly;
      // The assembly holds every brand's models here, so only the TV models are searched.
      return assem.GetTypes().FirstOrDefault(t => t.IsSubclassOf(typeof(TvDevice)) && t.Name.Contains(name));
    }

    /// <summary>
    /// Factory that creates the model class for a DeviceType and gives it a copy of the address;
    /// returns null when no class is found.
    /// </summary>
    public static TvDevice CreateDevice( AddressIP address, DeviceType devType)
    {
      var _address = address.Clone( );
      if( _address.Port == 0 )
        _address.Port = 80;
      TvDevice result = null;

      //Step 1. Try to search in the classes by name.
      try
      {
        // The enum member name is used as the class name to look for. A null type (no match), an
        // abstract type, or a name that GetName cannot resolve all throw, and the catch below
        // turns every such case into a fallback to the switch.
        result = Activator.CreateInstance( GetTypeByName( Enum.GetName( typeof( DeviceType ), devType ) ) ) as TvDevice;
      }
      catch( Exception )
      {
      }

      // Step 1. isnt work? Lol, so, goto Case.
      if( result == null )
      {
        // Reached only when reflection found nothing. It also covers enum members whose names
        // differ from their class names, e.g. NVIP_2DN9001C_2P_AI builds NVIP_2DN9001C_2P. NvIp_DN
        // and Series6000 are both aliases of this namespace and only group the cases.
        switch( devType )
        {
          case Quasaren.Common.Enums.DeviceType.NVIP_1DN3000H_IR_1P:
            result = new NvIp_DN.NVIP_1DN3000H_IR_1P( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_1DN3000H_IR_1P_II:
            result = new NvIp_DN.NVIP_1DN3000H_IR_1P_II( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_1DN3000V_IR_1P:
            result = new NvIp_DN.NVIP_1DN3000VIR1P( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_1DN3000V_IR_1P_II:
            result = new NvIp_DN.NVIP_1DN3000V_IR_1P_II( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_1DN3001V_IR_1P:
            result = new NvIp_DN.NVIP_1DN3001VIR1P( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_1DN3001V_IR_1P_II:
            result = new NvIp_DN.NVIP_1DN3001V_IR_1P_II( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_1DN3020H_IR_1P:
            result = new NvIp_DN.NVIP_1DN3020H_IR_1P( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_1DN3020H_IR_1P_II:
            result = new NvIp_DN.NVIP_1DN3020H_IR_1P_II( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_1DN3020V_IR_1P:
            result = new NvIp_DN.NVIP_1DN3020V_IR_1P( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_1DN3020V_IR_1P_II:
            result = new NvIp_DN.NVIP_1DN3020V_IR_1P_II( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_1DN3030H_IR_1P:
            result = new NvIp_DN.NVIP_1DN3030H_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_1DN3031H_IR_1P:
            result = new NvIp_DN.NVIP_1DN3031H_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_1DN3031V_IR_1P:
            result = new NvIp_DN.NVIP_1DN3031V_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_1DN3032V_IR_1P:
            result = new NvIp_DN.NVIP_1DN3032V_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_1DN3033V_IR_1P:
            result = new NvIp_DN.NVIP_1DN3033V_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_1DN3034V_IR_1P:
            result = new NvIp_DN.NVIP_1DN3034V_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_1DN3040H_IR_1P:
            result = new NvIp_DN.NVIP_1DN3040HIR1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_1DN3040V_IR_1P:
            result = new NvIp_DN.NVIP_1DN3040V_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_1DN3040V_IR_1P_II:
            result = new NvIp_DN.NVIP_1DN3040V_IR_1P_II( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_2DN3000C_1P:
            result = new NvIp_DN.NVIP_2DN3000C_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_2DN3000H_IR_1P:
            result = new NvIp_DN.NVIP_2DN3000H_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_2DN3000V_IR_1P:
            result = new NvIp_DN.NVIP_2DN3000VIR1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_2DN3001V_IR_1P:
            result = new NvIp_DN.NVIP_2DN3001VIR1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_2DN3020H_IR_1P:
            result = new NvIp_DN.NVIP_2DN3020H_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_2DN3020V_IR_1P:
            result = new NvIp_DN.NVIP_2DN3020V_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_2DN3040V_IR_1P:
            result = new NvIp_DN.NVIP_2DN3040V_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_2DN3030H_IR_1P:
            result = new NvIp_DN.NVIP_2DN3030H_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_2DN3030H_IR_1P_II:
            result = new NvIp_DN.NVIP_2DN3030H_IR_1P_II( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_2DN3030V_IR_1P:
            result = new NvIp_DN.NVIP_2DN3030V_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_2DN3031H_IR_1P:
            result = new NvIp_DN.NVIP_2DN3031H_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_2DN3031H_IR_1P_II:
            result = new NvIp_DN.NVIP_2DN3031H_IR_1P_II( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_2DN3031V_IR_1P:
            result = new NvIp_DN.NVIP_2DN3031V_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_2DN3031V_IR_1P_II:
            result = new NvIp_DN.NVIP_2DN3031V_IR_1P_II( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_2DN3032V_IR_1P:
            result = new NvIp_DN.NVIP_2DN3032V_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_2DN3033V_IR_1P:
            result = new NvIp_DN.NVIP_2DN3033V_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_2DN3033V_IR_1P_II:
            result = new NvIp_DN.NVIP_2DN3033V_IR_1P_II( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_2DN3034V_IR_1P:
            result = new NvIp_DN.NVIP_2DN3034V_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_2DN3034V_IR_1P_II:
            result = new NvIp_DN.NVIP_2DN3034V_IR_1P_II( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_2DN3036H_IR_1P:
            result = new NvIp_DN.NVIP_2DN3036H_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_2DN3036V_IR_1P:
            result = new NvIp_DN.NVIP_2DN3036V_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_2DN3037V_IR_1P:
            result = new NvIp_DN.NVIP_2DN3037V_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_2DN3038D_IR_1P:
            result = new NvIp_DN.NVIP_2DN3038D_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_2DN3130H_IR_1P:
            result = new NvIp_DN.NVIP_2DN3130H_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_2DN3131H_IR_1P:
            result = new NvIp_DN.NVIP_2DN3131H_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_2DN3133V_IR_1P:
            result = new NvIp_DN.NVIP_2DN3133V_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_2DN3134V_IR_1P:
            result = new NvIp_DN.NVIP_2DN3134V_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_2DN3031AH_IR_1P:
            result = new NvIp_DN.NVIP_2DN3031AH_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_2DN3032AV_IR_1P:
            result = new NvIp_DN.NVIP_2DN3032AV_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_2DN3034AV_IR_1P:
            result = new NvIp_DN.NVIP_2DN3034AV_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_2DN9001C_2P_AI:
            result = new NvIp_DN.NVIP_2DN9001C_2P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_3DN3011H_IR_1P:
            result = new NvIp_DN.NVIP_3DN3011H_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_3DN3012H_IR_1P:
            result = new NvIp_DN.NVIP_3DN3012H_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_3DN3012V_IR_1P:
            result = new NvIp_DN.NVIP_3DN3012V_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_3DN3013V_IR_1P:
            result = new NvIp_DN.NVIP_3DN3013V_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_3DN3014V_IR_1P:
            result = new NvIp_DN.NVIP_3DN3014V_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_3DN3050H_IR_1P:
            result = new NvIp_DN.NVIP_3DN3050H_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_3DN3050V_IR_1P:
            result = new NvIp_DN.NVIP_3DN3050V_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_3DN3051H_IR_1P:
            result = new NvIp_DN.NVIP_3DN3051H_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_3DN3051V_IR_1P:
            result = new NvIp_DN.NVIP_3DN3051V_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_3DN3052H_IR_1P:
            result = new NvIp_DN.NVIP_3DN3052H_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_3DN3052V_IR_1P:
            result = new NvIp_DN.NVIP_3DN3052V_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_3DN3053H_IR_1P:
            result = new NvIp_DN.NVIP_3DN3053H_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_3DN3520SD_IR_2_II:
            result = new NvIp_DN.NVIP_3DN3520SD_IR_2_II( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_3DN3520SD_IRH_2P:
            result = new NvIp_DN.NVIP_3DN3520SD_IRH_2P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_3DN3552H_IR_1P:
            result = new NvIp_DN.NVIP_3DN3552H_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_3DN3630SD_IRH_2:
            result = new NvIp_DN.NVIP_3DN3630SD_IRH_2( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_4DN3060H_IR_1P:
            result = new NvIp_DN.NVIP_4DN3060H_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_4DN3060V_IR_1P:
            result = new NvIp_DN.NVIP_4DN3060V_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_4DN3061H_IR_1P:
            result = new NvIp_DN.NVIP_4DN3061H_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_4DN3061V_IR_1P:
            result = new NvIp_DN.NVIP_4DN3061V_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_4DN3062V_IR_1P:
            result = new NvIp_DN.NVIP_4DN3062V_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_4DN3500C_2P:
            result = new NvIp_DN.NVIP_4DN3500C_2P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_4DN3500C_2P_II:
            result = new NvIp_DN.NVIP_4DN3500C_2P_II( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_4DN3511H_IR_1P:
            result = new NvIp_DN.NVIP_4DN3511H_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_4DN3512H_IR_1P:
            result = new NvIp_DN.NVIP_4DN3512H_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_4DN3513V_IR_1P:
            result = new NvIp_DN.NVIP_4DN3513V_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_4DN3513H_IR_1P:
            result = new NvIp_DN.NVIP_4DN3513H_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_4DN3514V_IR_1P:
            result = new NvIp_DN.NVIP_4DN3514V_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_4DN3515V_IR_1P:
            result = new NvIp_DN.NVIP_4DN3515V_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_4DN3516D_IR_1P:
            result = new NvIp_DN.NVIP_4DN3516D_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_4DN3517V_IR_1P:
            result = new NvIp_DN.NVIP_4DN3517V_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_4DN3552AH_IR_1P_AI:
            result = new NvIp_DN.NVIP_4DN3552AH_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_5DN3511H_IR_1P:
            result = new NvIp_DN.NVIP_5DN3611H_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_5DN3512H_IR_1P:
            result = new NvIp_DN.NVIP_5DN3512H_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_5DN3512V_IR_1P:
            result = new NvIp_DN.NVIP_5DN3512V_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_5DN3612H_IR_1P:
            result = new NvIp_DN.NVIP_5DN3612H_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_5DN3613V_IR_1P:
            result = new NvIp_DN.NVIP_5DN3613V_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_5DN3614V_IR_1P:
            result = new NvIp_DN.NVIP_5DN3614V_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_5DN3615AV_IR_1P:
            result = new NvIp_DN.NVIP_5DN3615AV_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_5DN3613AV_IR_1P:
            result = new NvIp_DN.NVIP_5DN3625AV_940IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_5DN3613AH_IR_1P_F:
            result = new NvIp_DN.NVIP_5DN3613AH_IR_1P_F( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_5DN3600C_2P_F:
            result = new NvIp_DN.NVIP_5DN3600C_2P_F( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_8DN3512V_IR_1P:
            result = new NvIp_DN.NVIP_8DN3512V_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_8DN3512H_IR_1P:
            result = new NvIp_DN.NVIP_8DN3512H_IR_1P( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_3SD_6300_30_F:
            // This model comes from the Models_6000 namespace rather than from the aliased one.
            result = new Quasaren.Devices.TV.Models_6000.NVIP_3SD_6300_30_F( );
            break;

          // 6xxx series
          case Quasaren.Common.Enums.DeviceType.NVIP_5H_6412M_F:
            result = new Series6000.NVIP_5H_6412M_F( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_5H_6422M_F:
            result = new Series6000.NVIP_5H_6422M_F( );
            break;

          case Quasaren.Common.Enums.DeviceType.NVIP_5VE_6402M_F:
            result = new Series6000.NVIP_5VE_6402M_F( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_5VE_6401_F:
            result = new Series6000.NVIP_5VE_6401_F( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_2D_6402:
            result = new Series6000.NVIP_2D_6402( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_2H_6201:
            result = new Series6000.NVIP_2H_6201( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_2H_6202:
            result = new Series6000.NVIP_2H_6202( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_2VE_6201:
            result = new Series6000.NVIP_2VE_6201( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_2VE_6202:
            result = new Series6000.NVIP_2VE_6202( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_4V_6201:
            result = new Series6000.NVIP_4V_6201( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_4H_6202M:
            result = new Series6000.NVIP_4H_6202M( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_5H_6401_F:
            result = new Series6000.NVIP_5H_6401_F( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_5V_6401_F:
            result = new Series6000.NVIP_5V_6401_F( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_8H_6402M_F:
            result = new Series6000.NVIP_8H_6402M_F( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_2H_6401:
            result = new Series6000.NVIP_2H_6401( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_2H_6402M:
            result = new Series6000.NVIP_2H_6402M( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_2VE_6402M:
            result = new Series6000.NVIP_2VE_6402M( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_2V_6411:
            result = new Series6000.NVIP_2V_6411( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_2V_6402M:
            result = new Series6000.NVIP_2V_6402M( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_2VE_6401:
            result = new Series6000.NVIP_2VE_6401( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_2V_6401:
            result = new Series6000.NVIP_2V_6401( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_3SD_6200_20:
            result = new Series6000.NVIP_3SD_6200_20( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_5C_6400_F:
            result = new Series6000.NVIP_5C_6400_F( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_5H_6402_F:
            result = new Series6000.NVIP_5H_6402_F( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_5H_6402M_F:
            result = new Series6000.NVIP_5H_6402M_F( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_5V_6402_F:
            result = new Series6000.NVIP_5V_6402_F( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_5V_6402M_F:
            result = new Series6000.NVIP_5V_6402M_F( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_8V_6402M_F:
            result = new Series6000.NVIP_8V_6402M_F( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_2H_6601:
            result = new Series6000.NVIP_2H_6601( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_2VE_6601:
            result = new Series6000.NVIP_2VE_6601( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_2H_6602:
            result = new Series6000.NVIP_2H_6602( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_2VE_6602:
            result = new Series6000.NVIP_2VE_6602( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_2H_6602M:
            result = new Series6000.NVIP_2H_6602M( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_2VE_6602M:
            result = new Series6000.NVIP_2VE_6602M( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_5H_6201:
            result = new Series6000.NVIP_5H_6201( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_5H_6202:
            result = new Series6000.NVIP_5H_6202( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_5H_6202M:
            result = new Series6000.NVIP_5H_6202M( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_5VE_6201:
            result = new Series6000.NVIP_5VE_6201( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_5VE_6202:
            result = new Series6000.NVIP_5VE_6202( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_5VE_6202M:
            result = new Series6000.NVIP_5VE_6202M( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_6H_6922M_F_PRO:
            result = new Series6000.NVIP_6H_6922M_F_PRO( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_2H_6201_II:
            result = new Series6000.NVIP_2H_6201_II( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_2H_6202_II:
            result = new Series6000.NVIP_2H_6202_II( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_2VE_6201_II:
            result = new Series6000.NVIP_2VE_6201_II( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_2VE_6202_II:
            result = new Series6000.NVIP_2VE_6202_II( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_2Q_6101_PIR_W:
            result = new Series6000.NVIP_2Q_6101_PIR_W( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_2SD_6100_20_F:
            result = new Series6000.NVIP_2SD_6100_20_F( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_2VE_6501_F:
            result = new Series6000.NVIP_2VE_6501_F( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_2VE_6502M_F:
            result = new Series6000.NVIP_2VE_6502M_F( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_2H_6502M_F:
            result = new Series6000.NVIP_2H_6502M_F( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_2H_6511_F:
            result = new Series6000.NVIP_2H_6511_F( );
            break;
          case Quasaren.Common.Enums.DeviceType.KDH_KZ6000FR_IP:
            result = new Series6000.KDH_KZ6000FR_IP( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_4C_6500_F:
            result = new Series6000.NVIP_4C_6500_F( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_4H_6511_F:
            result = new Series6000.NVIP_4H_6511_F( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_4H_6502M_F:
            result = new Series6000.NVIP_4H_6502M_F( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_4H_6522M_F:
            result = new Series6000.NVIP_4H_6522M_F( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_4H_6532M_F:
            result = new Series6000.NVIP_4H_6532M_F( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_4H_6711_FWLAD:
            result = new Series6000.NVIP_4H_6711_FWLAD( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_4V_6511_F:
            result = new Series6000.NVIP_4V_6511_F( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_4VE_6502M_F:
            result = new Series6000.NVIP_4VE_6502M_F( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_4VE_6501_F:
            result = new Series6000.NVIP_4VE_6501_F( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_8H_6522M_F:
            result = new Series6000.NVIP_8H_6522M_F( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_8VE_6502M_F:
            result = new Series6000.NVIP_8VE_6502M_F( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_2D_6502_F:
            result = new Series6000.NVIP_2D_6502_F( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_2H_6732M_LPR:
            result = new Series6000.NVIP_2H_6732M_LPR( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_5H_6502M_F:
            result = new Series6000.NVIP_5H_6502M_F( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_5H_6522M_F:
            result = new Series6000.NVIP_5H_6522M_F( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_5VE_6502M_F:
            result = new Series6000.NVIP_5VE_6502M_F( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_5V_6502M_F:
            result = new Series6000.NVIP_5V_6502M_F( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_4SD_6540_25_F:
            result = new Series6000.NVIP_4SD_6540_25_F( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_2V_6501_F:
            result = new Series6000.NVIP_2V_6501_F( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_2H_6231:
            result = new Series6000.NVIP_2H_6231( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_2SD_6540_25_F:
            result = new Series6000.NVIP_2SD_6540_25_F( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_2V_6502M_F:
            result = new Series6000.NVIP_2V_6502M_F( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_2VE_6231:
            result = new Series6000.NVIP_2VE_6231( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_5V_6202M:
            result = new Series6000.NVIP_5V_6202M( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_4SD_6550_30_F:
            result = new Series6000.NVIP_4SD_6550_30_F( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_8H_6202M:
            result = new Series6000.NVIP_8H_6202M( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_8H_6211:
            result = new Series6000.NVIP_8H_6211( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_8VE_6201:
            result = new Series6000.NVIP_8VE_6201( );
            break;
          case Quasaren.Common.Enums.DeviceType.NVIP_8VE_6202M:
            result = new Series6000.NVIP_8VE_6202M( );
            break;
        }
      }

      // Address is set only on a created device; with no match the method returns null and the
      // cloned address is discarded.
      if( result != null )
        result.Address = _address;

      return result;
    }


    /// <summary>
    /// Cached analytics list; null means "not read yet or read failed", which makes the getter
    /// retry.
    /// </summary>
    AnalysisType[ ] _availableAnalyticsType;

    /// <summary>
    /// Lazy getter: while the cache is null, each read queries the device again, so with no client
    /// or a failing read every access retries and logs once more.
    /// </summary>
    virtual internal AnalysisType[] AvailableAnalyticsType
    {
      get
      {
        // if is null, call update
        if( _availableAnalyticsType == null )
          GetAvailableAnalyticsType( );

        return _availableAnalyticsType;
      }
      // Every assignment, null included, writes a high-priority DeviceAvailableAnalytics log
      // entry.
      set
      {
        _availableAnalyticsType = value;
        LogSystemObject.AddLogDevice( LogType.DeviceAvailableAnalytics
          , Priority.High
          , DevTypes.Device
          , Confirm.No
          , null
          , this
          , null
          , rt.text_GetAvailableAnalytics
          );
      }
    }
    /// <summary>
    /// Reads the analytics types from the device and stores them through the property setter, so
    /// the result is cached and logged.
    /// </summary>
    private void GetAvailableAnalyticsType( )
    {
      AvailableAnalyticsType = ReadAnalyticsType( );
    }

    /// <summary>
    /// Fills the analytics cache only when it is empty, then refreshes the chosen and possible
    /// audio alarms for models that implement ITvAudioLightIOAlarmDevice. Always reports Ok, even
    /// when these reads return nothing.
    /// </summary>
    public override ReturnCode ReloadConfiguration( )
    {
      if( _availableAnalyticsType == null )
        GetAvailableAnalyticsType( );

      if( this is ITvAudioLightIOAlarmDevice audioAlarms )
      {
        audioAlarms.ChosenAudioAlarm = audioAlarms.GetCurrentAudioAlarm( );
        audioAlarms.PossibleAudioAlarm = audioAlarms.GetPossibleAudioAlarm( );
      }
      return ReturnCode.Ok;
    }

    /// <summary>
    /// Reads the field directly rather than the property, so it never starts a device query; a null
    /// or empty list gives false.
    /// </summary>
    bool IsAnalytic( )
    {
      return _availableAnalyticsType?.Length > 0;
    }

    /// <summary>
    /// Returns the device's analytics types without None entries; returns null when there is no
    /// client yet, when the client returns null, or when the call throws. An empty array means the
    /// device answered but has no analytics.
    /// </summary>
    protected AnalysisType[] ReadAnalyticsType()
    {
      try
      {
        var analytics = api?.GetAnalyticsTypes();
        return analytics?.Select(a => a).Where(b => b != AnalysisType.None).ToArray();
      }
      catch(Exception )
      {
        return null;
      }
    }

    ///Only if device has audio alarm support. Sanitized by API, if is not supported
    public bool IsAudioAlarmSupported => Details?.Alarm?.SupportAudioAlarmOut == true;
    /// <summary>
    /// Returns null unless the device is connected and its details show audio alarm output support,
    /// so the client is never asked otherwise.
    /// </summary>
    public List<AudioAlarm> GetAudioAlarmConfig( )
    {
      return IsConnected == true && IsAudioAlarmSupported ? api?.GetAudioAlarmConfig( ) : null;
    }

    /// <summary>
    /// Same guard as GetAudioAlarmConfig: connected and audio-alarm-capable, otherwise null.
    /// </summary>
    public AudioAlarm GetCurrentAudioAlarm( )
    {
      return IsConnected == true && IsAudioAlarmSupported ? api?.GetCurrentAudioAlarm( ) : null;
    }

    /// <summary>
    /// Command, that asks for new Data.
    /// </summary>
    public override void CReading( )
    {
      // Devices without analytics skip polling entirely, so their long-polling channel is not
      // checked here either.
      if( IsAnalytic( ) )
        ReadAnalytics( );
    }
    /// <summary>
    /// One polling step whose work depends on the subscription method: long polling is only kept
    /// alive, NoInitialization does nothing, and every other method polls alarm events over HTTP.
    /// </summary>
    void ReadAnalytics( )
    {
      // Any exception, including one from a null client before the first connect, is swallowed, so
      // one failed step does not stop later polling calls.
      try
      {
        if( EventsNotificationMethod == EventsSubscriptionType.IPOlympus )
        {
          // A dropped long-polling session is rebuilt by a full unsubscribe and subscribe, which
          // also closes the client; if it is still down afterwards the device state becomes
          // ConnectionError.
          if( api.LongPolling.IsConnected == false )
          {
            this.UnsubscribeEvents( );
            this.SubscribeEvents( );
            if( api.LongPolling.IsConnected == false )
              State = DeviceIPState.ConnectionError;
          }
        }
        else
          if( EventsNotificationMethod == EventsSubscriptionType.NoInitialization )
        {
        }
        else
        {
          // Alarm events are fetched and dispatched within this call, so how often they are
          // fetched depends on how often CReading is called.
          var anEvents = api.GetAlarmsEvents( );
          UpdateEvents( anEvents );
        }
      }
      catch( Exception )
      {
      }
    }
    /// <summary>
    /// Passes only AnalysisDetection events with a real analysis type to AnalyticEventTrigger;
    /// other event kinds are ignored. A null list throws here and is absorbed by the catch in
    /// ReadAnalytics.
    /// </summary>
    void UpdateEvents( List<VideoDetectionEvent> events )
    {
      foreach( var rawEvent in events )
      {
        if( rawEvent is AnalysisDetection detection )
        {
          if( detection.AnalysisType == AnalysisType.None )
            continue;

          AnalyticEventTrigger( detection );
        }
      }
    }

    /// <summary>
    /// The new camera's index is the current camera count, so with 2 cameras the next one gets
    /// index 2.
    /// </summary>
    protected override ICamera CreateDefaultCamera( )
    {
      return new TvCamera( this, Count );
    }

    /// <summary>
    /// Digital input count used by the constructor to size the DIO; 0 here, and models with inputs
    /// override it.
    /// </summary>
    protected virtual int InputsMax => 0;

    /// <summary>
    /// Digital output count, sized the same way as InputsMax; 0 unless a model overrides it.
    /// </summary>
    protected virtual int OutputsMax => 0;

    /// <summary>
    /// Always reports success without querying the device.
    /// </summary>
    protected override bool UpdateDeviceInfo( )
    {
      return true;
    }

    /// <summary>
    /// True for up to 2 seconds after timeLastDOSet; e.g. 1.5 s later it is true, 3 s later false.
    /// While timeLastDOSet keeps its default value it is always false.
    /// </summary>
    internal bool IsSetOutput
    {
      get
      {
        return ( DateTime.Now - timeLastDOSet ).TotalSeconds > 2 ? false : true;
      }
    }

    public int Count => Cameras.Count;

    /// <summary>
    /// Stream limit for IDynamicStreams: 3 on thermal models, 2 otherwise.
    /// </summary>
    public int MaxCount => IsThermalModel ? 3 : 2;

    public bool UseDigestAuthentication { get; }

    /// <summary>
    /// Adds one default camera unless the limit is reached, e.g. a non-thermal device with 2
    /// cameras returns false. The name argument is not used, and only a TvCamera result is added.
    /// </summary>
    public bool AddStream( string name )
    {
      if( ( this as IDynamicStreams ).Count >= ( this as IDynamicStreams ).MaxCount )
        return false;

      var camera = this.CreateDefaultCamera( );
      if( camera is TvCamera tCamera )
      {
        this.ChannelAdd( tCamera );
        return true;
      }

      return false;
    }

    /// <summary>
    /// Passes the stream straight to ChannelRemove; no limit or type check is made here.
    /// </summary>
    public void RemoveStream( ICameraStream stream )
    {
      this.ChannelRemove( stream );
    }

    /// <summary>
    /// Translates digital-input ONVIF events; an event still typed EventType.Quasaren on return
    /// means "not handled here", and ProcessOnvifEvent relies on that marker.
    /// </summary>
    protected IOnvifEvent PreProcessOnvifEvent( Quasaren.Devices.OnvifDevice.OnvifEventXml onvifEvent )
    {
      IOnvifEvent quasarenEvent = new OnvifEvent( EventType.Quasaren );

      #region Digital Input events
      if( onvifEvent.Topic.Contains( "DigitalInput" ) )
      {
        // LogicalState true starts the event for the input named by InputToken; a DigitalInput
        // topic without a true or false LogicalState stays unhandled.
        if( onvifEvent.DataContainsSimpleElements( "LogicalState", "true" ) )
        {
          quasarenEvent.Parameter = onvifEvent.sourceElementsValue( "InputToken" );
          quasarenEvent.EventType = EventType.Start;
        }
        else if( onvifEvent.DataContainsSimpleElements( "LogicalState", "false" ) )
        {
          quasarenEvent.Parameter = onvifEvent.sourceElementsValue( "InputToken" );
          //NVIP-2DN3038D-IR analytic I/O is changed to false after initialization, so, when False is detected on initialization we have to Start event
          if( onvifEvent.OperationProperty == "Initialized" && this is Quasaren.Devices.TV.NVIP_2DN3038D_IR_1P )
            quasarenEvent.EventType = EventType.Start;
          else
            quasarenEvent.EventType = EventType.Stop;
        }

      }
      #endregion
      return quasarenEvent;
    }


    /// <summary>
    /// Events handled by PreProcessOnvifEvent are returned as they are; all others go through the
    /// base ONVIF processing instead.
    /// </summary>
    protected override IOnvifEvent ProcessOnvifEvent( Quasaren.Devices.OnvifDevice.OnvifEventXml onvifEvent )
    {
      var quasarenEvent = PreProcessOnvifEvent( onvifEvent );
      if( quasarenEvent.EventType != EventType.Quasaren )
        return quasarenEvent;

      quasarenEvent = base.ProcessOnvifEvent( onvifEvent );
      return quasarenEvent;
    }

    /// <summary>
    /// Sends msg by UDP to Address:udpPort once from every local IPv4 address, so each IPv4
    /// interface carries a copy. An unparsable Address throws before anything is sent.
    /// </summary>
    public void SendToNetwork( String Address, int udpPort, byte[ ] msg )
    {

      IPEndPoint RemoteEndPoint = new IPEndPoint( IPAddress.Parse( Address ), udpPort );
      IPAddress[ ] AddressList = Dns.GetHostEntry( Dns.GetHostName( ) ).AddressList;
      for( int i = 0; i < AddressList.Length; i++ )
      {
        if( AddressList[ i ].AddressFamily == AddressFamily.InterNetwork )
        {
          IPAddress ipAddr = new IPAddress( AddressList[ i ].GetAddressBytes( ) );
          // Port 0 lets the system choose a free local port for each interface's sender.
          IPEndPoint ep = new IPEndPoint( ipAddr, 0 );
          UdpClient client = null;
          // Failures on one interface, such as a bind or send error, are ignored, so the remaining
          // interfaces are still tried.
          try
          {
            client = new UdpClient( ep );
            IPEndPoint groupEP = new IPEndPoint( IPAddress.Parse( Address ), udpPort );
            client.Send( msg, msg.Length, groupEP );
          }
          catch( Exception )
          {
          }
          // Each client is closed right after its send, whether or not the send worked.
          if( client != null )
            client.Close( );
        }
      }
    }

    /// <summary>
    /// Parses a decimal string as a 16-bit value and keeps its low 8 bits (in an unchecked
    /// context), e.g. "200" gives 200, "300" gives 44 and "-1" gives 255. Text that is not a
    /// number, or is outside the Int16 range, throws.
    /// </summary>
    public byte StringToByte( string s )
    {
      int temp = Convert.ToInt16( s );
      return ( byte )temp;
    }

    /// <summary>
    /// Changes the network configuration of the device found by its MAC address.
    /// </summary>
    /// <param name="mac">Physical address of device.</param>
    /// <param name="ip">New IP address.</param>
    /// <param name="mask">Mask of network.</param>
    /// <param name="gate">Gateway of device.</param>
    /// <param name="DNS">DNS Server No. 1.</param>
    /// <param name="DNS2">DNS Server No. 2.</param>
    /// <param name="setLogin">Login to camera.</param>
    /// <param name="setPassword">Password to camera.</param>
    public void ChangeIP( string mac, bool setIP, string ip, string mask, bool setGate, string gate,
        bool setDHCP, bool NewDHCP, string DHCP, bool setDNS, string DNS, string DNS2, string model, string proj, string name,
        string trigport, string slaveIP, string setLogin, string setPassword, bool setPort, string httpPort,
        string serial, string oldIP, ulong devULL, char WHATCAM, string deviceId )
    {
      // Only ip, mask, gate, DNS, DNS2, login and password are passed on, with a fixed false flag;
      // the other parameters are ignored. The MAC is rewritten with dashes, e.g. AA:BB:CC:DD:EE:FF
      // becomes AA-BB-CC-DD-EE-FF.
      SearcherDevices.Series6000.ChangeNetworkConfiguration( new AddressChangeArgs( ip, mask, gate, DNS, DNS2, setLogin, setPassword, false ), mac.Replace( ':', '-' ) );
    }

    public bool ActivateDevice( string ip, string slaveIp, string newPassword, string firmware, bool answerFlag = false, int[ ] questions = null, string[ ] answers = null )
    {
      // Waits synchronously for the Series6000 activation task; answerFlag, questions and answers
      // are not passed on.
      return SearcherDevices.Series6000.ActivateDevice( ip, slaveIp, newPassword, firmware ).Result;
    }

    /// <summary>
    /// Changes a device password through the native SDK by sending a serialized ModifyPassword
    /// request.
    /// </summary>
    bool ChangePassword( string ip, string slaveIp, string user, string password, string newPassword )
    {
      ModifyPassword mp = new ModifyPassword( );
      mp.IP = ip;
      mp.SlaveIP = slaveIp;
      mp.Password = password;
      mp.User = user;
      mp.NewPassword = newPassword;
      mp.Port = 9008; //ALWAYS

      // The request is serialized to an XML string, which is the only argument the native call
      // takes.
      XmlSerializer xMlSerializer = new XmlSerializer( typeof( ModifyPassword ) );
      using( StringWriter stringWriter = new StringWriter( ) )
      {
        using( XmlWriter xmlWriter = XmlWriter.Create( stringWriter ) )
        {
          xMlSerializer.Serialize( xmlWriter, mp );
          var xml = stringWriter.ToString( );
          // Chooses the 64-bit or 32-bit SDK to match the running process; the method returns true
          // only when the SDK call returns 4.
          if( Quasaren.Common.Static.Version.Is64bit )
            return global::Quasaren.TvSdk.TvSdk.IPTOOL_Modify_Password( xml ) == 4;
          else
            return global::Quasaren.TvSdkx86.TvSdkx86.IPTOOL_Modify_Password( xml ) == 4;
        }
      }
    }


  }
}
