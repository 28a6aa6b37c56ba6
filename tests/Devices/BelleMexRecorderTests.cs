using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Quasaren.Devices.BelleMex;
using RenriFen.Clients;
using RenriFen.Constants;
using RenriFen.Enums;
using RenriFen.Messages;
using RenriFen.Structures;
using Xunit;

namespace Quasaren.Tests.Devices
{
    // The BelleMex (7K) clients talk to a stand-in recorder on the loopback.
    public class BelleMexRecorderTests
    {
        [Fact]
        public void Day_search_on_the_main_stream_lists_the_recordings_the_recorder_holds()
        {
            // The recorder holds three main-stream segments of channel 2 and answers with no more
            // segments than the query asks for.
            var day = new DateTime(2024, 3, 5);
            var recorder = StandInRecorder(data =>
            {
                var query = StructureSerializer.Deserialize<DailyRecordingDataInqureQuestionCommandData>(data);
                var answer = new DailyRecordingDataInqureAnswerCommandData { Totalnum = Math.Min(3u, query.dwNum), recdata = new Mfs_RecSeg_Info[100] };
                for (int i = 0; i < answer.Totalnum; i++)
                    answer.recdata[i] = new Mfs_RecSeg_Info { BeginTime = day.AddHours(i), EndTime = day.AddHours(i).AddMinutes(30), ch = 2 };
                return Reply(CommandType.DailyRecordingDataInqure, StructureSerializer.Serialize(answer));
            });
            var client = new BelleMexPlaybackClient("admin", "", 5);
            try
            {
                Assert.True(client.InitSession("127.0.0.1:" + ((IPEndPoint)recorder.LocalEndpoint).Port, 1, null));
                Assert.Equal(3, client.GetDailyRemoteRecordingPlaybackTimesAndMarks(2, true, day, day.AddDays(1).AddSeconds(-1)).Count);
            }
            finally
            {
                client.Close();
                recorder.Stop();
            }
        }

        [Fact]
        public void Diagonal_move_turns_the_camera_the_way_each_axis_alone_turns_it()
        {
            var commands = new List<PtzCommand>();
            var recorder = StandInRecorder(data =>
            {
                lock (commands)
                    commands.Add(StructureSerializer.Deserialize<PTZControlQuestionCommandData>(data).dwPTZCommand);
                return null;
            });
            var client = new BelleMexLiveClient("admin", "", 5);
            try
            {
                Assert.True(client.InitSession("127.0.0.1:" + ((IPEndPoint)recorder.LocalEndpoint).Port, 1, null));
                client.State = BelleMexClient.States.PlayLiveVideo;
                var channel = new BelleMexChn();
                typeof(BelleMexChn).GetField("bellemexLiveClient", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(channel, client);
                var move = typeof(BelleMexChn).GetMethod("OnPtzMove", BindingFlags.NonPublic | BindingFlags.Instance);

                // Right, then up, then both at once; the recorder does not answer, so each waits 1 s.
                move.Invoke(channel, new object[] { 5, 0, 0 });
                move.Invoke(channel, new object[] { 0, 5, 0 });
                move.Invoke(channel, new object[] { 5, 5, 0 });
                var clock = Stopwatch.StartNew();
                while (commands.Count < 3 && clock.ElapsedMilliseconds < 3000)
                    Thread.Sleep(10);

                lock (commands)
                    Assert.Equal(new[] { PtzCommand.LEFT, PtzCommand.DOWN, PtzCommand.LEFTDOWN }, commands.ToArray());
            }
            finally
            {
                client.Close();
                recorder.Stop();
            }
        }

        // Accepts one client and hands the payload of each request it reads to answer, whose
        // bytes, if any, go back as the reply.
        static TcpListener StandInRecorder(Func<byte[], byte[]> answer)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Task.Run(() =>
            {
                try
                {
                    using var stream = listener.AcceptTcpClient().GetStream();
                    while (true)
                    {
                        var header = Read(stream, 16);
                        var reply = answer(Read(stream, new BelleMexMessageHeader(header, header.Length).DataLength));
                        if (reply != null)
                            stream.Write(reply, 0, reply.Length);
                    }
                }
                catch (Exception) { }
            });
            return listener;
        }

        static byte[] Read(NetworkStream stream, int length)
        {
            var bytes = new byte[length];
            for (int read = 0; read < length; )
            {
                int count = stream.Read(bytes, read, length - read);
                if (count == 0)
                    throw new System.IO.EndOfStreamException();
                read += count;
            }
            return bytes;
        }

        static byte[] Reply(CommandType command, byte[] data)
        {
            var header = new CommandHeader { flag = BelleMexConstants.NVR_MESSAGE_SIGNATURE, cmd = (ushort)command, len = (ushort)data.Length, result = StatusCode.Success };
            var bytes = new BelleMexMessageHeader(header).ToBytes();
            Array.Resize(ref bytes, bytes.Length + data.Length);
            data.CopyTo(bytes, 16);
            return bytes;
        }
    }
}
