using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using DorteZa.Command;
using DorteZa.Interface;
using Quasaren.Common.Base.DIO;
using Quasaren.Net.QuasarenServer.QuasarenServer_Engine;
using Quasaren.Vss.Logs;
using Xunit;

namespace Quasaren.Tests.QuasarenServer
{
    public class QuasarenSessionTests
    {
        /// <summary>
        /// Collects what a session reads off the socket.
        /// </summary>
        class Received : IReciveElement
        {
            public readonly BlockingCollection<Command> Commands = new BlockingCollection<Command>();
            public void NewMessage(Command cmd) => Commands.Add(cmd);
            public void SetUserName(Command cmd) { }
            public void SetUserPassword(Command cmd) { }
            public void SendEvent(CurrentLog log) { }
            public void SendCountersUpdateList(object o) { }
            public void SendPosUpdate() { }
            public void SendPosTextUpdate(object o) { }
            public void SendAnalyticsUpdate(object o) { }
            public void SendThermalUpdate(object o) { }
            public void SendActionCountersValueUpdate(object o) { }
            public void SendIOStateChange(DIO io) { }
        }

        [Fact]
        public void ClientExportRequestReachesServerAsItsQuestionUnderTheSameName()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var client = new TcpClient();
            client.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
            var serverSide = new Received();
            var server = new QuasarenServerSession(listener.AcceptTcpClient(), serverSide);
            var clientSession = new QuasarenDeviceSession(client, new Received());
            try
            {
                server.Run();
                clientSession.Run();

                // As QuasarenDevice sends it: the first command after connecting, then the export.
                Assert.True(clientSession.SendCommand(Command.CreateQuestion(CommandParameters.Login, "root")));
                var request = new ExportDataRequest
                {
                    Path = "cam1|cam2",
                    TimeStart = new DateTime(2026, 3, 1, 10, 20, 30, DateTimeKind.Local),
                    TotalSeconds = 90,
                    State = ExportDataState.Start,
                    Format = DataFormat.Pak,
                };
                Assert.True(clientSession.SendCommand(new Command(CommandType.Request, CommandParameters.ExportDataProgress) { ParameterValue = request }));

                Command login, export;
                Assert.True(serverSide.Commands.TryTake(out login, 5000));
                Assert.Equal(CommandParameters.UserName, login.Parameter);
                Assert.Equal("root", login.ParameterValue);
                Assert.True(serverSide.Commands.TryTake(out export, 5000));
                Assert.Equal(CommandType.Question, export.CommandType);
                Assert.Equal(CommandParameters.AviExportRequest, export.Parameter);
                var got = Assert.IsType<ExportDataRequest>(export.ParameterValue);
                Assert.Equal(ExportDataState.Store, got.State);
                Assert.Equal(DataFormat.Pak, got.Format);
                Assert.Equal(request.TimeEnd, got.TimeEnd);
                // The server keeps the job under this name and the client asks for it again by it.
                Assert.Equal(request.IdentificationName, got.IdentificationName);
            }
            finally
            {
                clientSession.CloseSession();
                server.CloseSession();
                listener.Stop();
            }
        }
    }
}
