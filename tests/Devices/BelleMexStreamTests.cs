using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using Quasaren.Devices.BelleMex;
using Quasaren.Common.Base.DataStream;
using RenriFen.Enums;
using RenriFen.Messages.Requests;
using RenriFen.Messages.Responses;
using RenriFen.Tracks;
using Xunit;

namespace Quasaren.Tests.Devices
{
    // A BelleMex (7K) recorder pushes its alarms and live frames in its own packed layout.
    public class BelleMexStreamTests
    {
        [Fact]
        public void Sensor_alarm_from_the_recorder_reads_its_type_state_and_channel()
        {
            // 16-byte header, then the packed alarm: state, 3 reserved, type (uint), time, channel
            var bytes = new byte[16 + 13];
            bytes[16] = (byte)AlarmStatus.AlarmStart;
            BitConverter.GetBytes((uint)AlarmType.SensorAlarm).CopyTo(bytes, 20);
            bytes[28] = 3;

            var alarm = new AlarmActiveUploadRequest(bytes, bytes.Length);

            Assert.Equal(AlarmType.SensorAlarm, alarm.AlarmType);
            Assert.Equal(AlarmStatus.AlarmStart, alarm.AlarmStatus);
            Assert.Equal(3, alarm.ChannelID);
        }

        [Fact]
        public void Frame_whose_first_byte_ends_a_chunk_is_assembled_whole_and_the_next_frame_found()
        {
            // Two audio frames of two bytes; the first chunk ends with the first frame's first byte.
            byte[] chunk1 = Header(2).Concat(new byte[] { 0x11 }).ToArray();
            byte[] chunk2 = new byte[] { 0x22 }.Concat(Header(2)).Concat(new byte[] { 0x33, 0x44 }).ToArray();

            var maker = new FrameMaker();
            maker.ProcessFrameResponse(new OpenLiveVideoFrameResponse(chunk1, chunk1.Length));
            maker.ProcessFrameResponse(new OpenLiveVideoFrameResponse(chunk2, chunk2.Length));

            var frames = new List<DataFrame>();
            while (maker.FrameBuffer.TryDequeue(out DataFrame frame))
                frames.Add(frame);
            Assert.Equal(2, frames.Count);
            Assert.Equal(new byte[] { 0x11, 0x22 }, frames[0].data);
            Assert.Equal(new byte[] { 0x33, 0x44 }, frames[1].data);
        }

        [Fact]
        public void Channel_tries_to_start_again_after_a_start_that_found_the_session_busy()
        {
            // A start that finds another session change holding the lock gives up at once; the
            // channel must then neither count as coming up live nor refuse the next start. Such a
            // start can end before AsyncStart has stored its task, so it is tried for 3 s.
            var channel = new BelleMexChn();
            var isLiveStream = typeof(BelleMexChn).GetProperty("IsLiveStream", BindingFlags.NonPublic | BindingFlags.Instance);
            Func<bool> live = () => (bool)isLiveStream.GetValue(channel);
            lock (channel.SyncPausing)
            {
                var clock = Stopwatch.StartNew();
                while (clock.ElapsedMilliseconds < 3000)
                {
                    channel.AsyncStart();
                    var wait = Stopwatch.StartNew();
                    while (live() && wait.ElapsedMilliseconds < 1000)
                        Thread.Yield();
                    Assert.False(live());
                }
            }
        }

        // The recorder's 40-byte frame header: magic, header length, type 0 (audio, G.711 A-law), data length.
        static byte[] Header(int frameLength)
        {
            var header = new byte[40];
            BitConverter.GetBytes(0xff620068u).CopyTo(header, 0);
            BitConverter.GetBytes((short)40).CopyTo(header, 4);
            BitConverter.GetBytes((uint)frameLength).CopyTo(header, 12);
            return header;
        }
    }
}
