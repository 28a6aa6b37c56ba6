/*
 * Runs a TCP server that creates one WWWSession for each TcpClient it is given, and fills in the
 * base Server class's thread names, server type and default configuration. OpenInit loads the
 * configuration and opens the server only when AutoRun is set. CloseInit closes the server and
 * then saves the configuration. The IHttpServer members expose start, stop, status, port and
 * autorun, and they act on the same Open, Close and Configure state.
 */
using System;
using Quasaren.Common.Base.Net;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Net.Server;
using System.Net.Sockets;
namespace Quasaren.Net.WWWFunctionServer
{
    
    public class WWWFunctionServer: Server.Server, IWWWFunctionServer, IInit, IHttpServer
    {
      public override void Open()
      {
        base.Open();
      }

      public override void Close()
      {
        base.Close();
      }

      protected override string GetCleanThreadName()
      {
        return "WWWFunctionServer Cleaner";
      }

      protected override string GetListnerThreadName()
      {
        return "WWWFunctionServer Listner";
      }

      public override string ServerType
      {
        get { return "IMG"; }
      }

      /// <summary>
      /// Each session starts its own reading thread in its constructor, so the returned object is
      /// already serving the client.
      /// </summary>
      protected override IServerSession CreateSession(TcpClient client)
      {
        return new WWWSession(client);
      }


      /// <summary>
      /// Always returns an empty string. A null cmd only suppresses the messages. LoadConfig has to
      /// run first because Configure.AutoRun is read from the configuration it loads.
      /// </summary>
      public string OpenInit(ICmd cmd)
      {
        if (cmd != null)                
          cmd.AddText("Running function server", WarningsCode.Information, this);
        
        LoadConfig();
        
        if (Configure.AutoRun)
        {
          Open();
        }
        else
        {
          if (cmd != null)                  
            cmd.AddText("Running function server: autorun is false", WarningsCode.Warning, this);
        }

        return "";
      }

      /// <summary>
      /// Closes the server before SaveConfig writes the configuration out.
      /// </summary>
      public string CloseInit(ICmd cmd)
      {
        if (cmd != null)        
          cmd.AddText("Stoping function server", WarningsCode.Information, this);
            
        Close();
        
        SaveConfig();

        return "";
      }

      protected override ServerConfigure GetDefaultConfig()
      {
        return new WWWFunctionServerConfigure();
      }

      #region IHttpServer

      void IHttpServer.Start() { Open(); }

      void IHttpServer.Stop() { Close(); }

      /// <summary>
      /// Status is derived only from IsServerRunning.
      /// </summary>
      ServerState IHttpServer.GetServerStatus()
      {
        return IsServerRunning() ? ServerState.ServerStatusRunning : ServerState.ServerStatusNotRunning;
      }

      int IHttpServer.GetPort() { return Configure.Port; }

      /// <summary>
      /// Port and Autorun change only the in-memory Configure object; SaveConfiguration and
      /// CloseInit write it out through SaveConfig.
      /// </summary>
      void IHttpServer.SetPort(int num) { Configure.Port = num; }

      bool IHttpServer.Autorun { get => Configure.AutoRun; set => Configure.AutoRun = value; }

      bool IHttpServer.SaveConfiguration() { return SaveConfig(); }

      #endregion


    }
    [Serializable()]
    public class WWWFunctionServerConfigure : ServerConfigure
    {
      /// <summary>
      /// Port 558 is the default that GetDefaultConfig supplies.
      /// </summary>
      public WWWFunctionServerConfigure()
      {
        port = 558;
      }
    }
}
