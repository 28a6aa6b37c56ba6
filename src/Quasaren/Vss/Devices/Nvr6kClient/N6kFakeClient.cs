/*
 * Stands in for a live NVR connection by filling the inherited device info with canned data
 * instead of talking to a device. Connect starts the base worker thread and then runs two fake
 * steps in order. LoginCmd must run first because it creates m_DeviceDetailInfo. Get_QueryDevList
 * then attaches a generated channel table to that object and compacts it. The address and
 * credentials passed to Connect are ignored.
 */
using System;
using Seldelor.Utilities.Logger;
using Quasaren.Vss.Devices.Nvr6kClient.Common;
using Quasaren.Vss.Devices.Nvr6kClient.Messages;
using Quasaren.Vss.Devices.Nvr6kClient.Native;
using Quasaren.Vss.Devices.Nvr6kClient.Request;

namespace Quasaren.Vss.Devices.Nvr6kClient
{
    class N6kFakeClient : N6kClient
    {
        public N6kFakeClient(ILogger logger)
            : base(logger)
        {
        }

        /// <summary>
        /// Resets cmdID to 1 before the worker thread starts. The catch discards any exception from
        /// the two fake steps, so the caller gets Connected whatever they did. StartWorkerThread
        /// sits outside the try, so an exception there still propagates.
        /// </summary>
        public override ConnectionState Connect(string ipAddress, int port, string user, string password)
        {
            cmdID = 1;
            StartWorkerThread();
            try
            {
                LoginCmd();
                Get_QueryDevList();
            }
            catch(Exception)
            {

            }
            return ConnectionState.Connected;
        }

        /// <summary>
        /// Replaces m_DeviceDetailInfo with a new canned object, which drops any channel table set
        /// earlier, and always reports success.
        /// </summary>
        protected bool LoginCmd()
        {
            m_DeviceDetailInfo = Fake_DEVICEINFO_N9K();
            return true;
        }

        /// <summary>
        /// Expects LoginCmd to have created m_DeviceDetailInfo; it overwrites that object's channel
        /// and videoInputNum fields.
        /// </summary>
        protected bool Get_QueryDevList()
        {
            m_DeviceDetailInfo.channel = Fake_ChannelList();
            // 62 matches the number of slots (2 through 63) that Fake_ChannelList fills.
            ushort numOfCams = 62;

            m_DeviceDetailInfo.videoInputNum = numOfCams;

            // Marks the first 62 positions online and all later ones offline, which overrides the
            // online values set in Fake_ChannelList.
            for (int i = 0; i < m_DeviceDetailInfo.channel.Length; i++)
            {
                if (i < numOfCams)
                    m_DeviceDetailInfo.channel[i].online = 1;
                else
                    m_DeviceDetailInfo.channel[i].online = 0;

                // Inside the first 62 positions, an entry whose guid is Guid.Empty is removed by
                // shifting every later entry down one place; the last slot keeps its old value.
                // Example: slots 0 and 1 are not filled by Fake_ChannelList, so the entries from
                // slot 2 onward move down to slot 0.
                if ((i < numOfCams) && (m_DeviceDetailInfo.channel[i].guid == Guid.Empty))
                {
                    for (int j = i; j < m_DeviceDetailInfo.channel.Length - 1; j++)
                    {
                        m_DeviceDetailInfo.channel[j] = m_DeviceDetailInfo.channel[j + 1];
                    }
                    // Steps back so the entry that was just shifted into position i is checked on
                    // the next pass; from i = 0 this gives -1, and the loop increment returns it
                    // to 0.
                    i--;
                    if (i < 0)
                    {
                        i = -1;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Canned device identity with fixed strings and zeroed counters; deviceSN is left null.
        /// </summary>
        private static DEVICEINFO_N9K Fake_DEVICEINFO_N9K()
        {
            return new DEVICEINFO_N9K
            {
                deviceName = "Device Name",
                deviceNumber = "1",
                deviceSN = null,
                hardDiskNum = 0,
                hardwareVersion = "100081-V1",
                kernelVersion = "I915-I8V7-\u007F110",
                mcuVersion = "----",
                productModel = "NVR-6000-Fake",
                productSeries = 0,
                recCoverSwitch = 0,
                softwareVersion = @"1.3.3.22748B181211.N0J.U1(8B220)",
                videoFormat = 0
            };
        }

        /// <summary>
        /// Returns 128 slots with only slots 2 through 63 filled, leaving slots 0, 1 and 64 to 127
        /// at their default value.
        /// </summary>
        private static ChannelList[] Fake_ChannelList()
        {
            var cl = new ChannelList[128];

            cl[2] = new ChannelList
            {
                bSupportPTZ = 0,
                bSupport3DPTZ = 0,
                cameraName = "IPCamera",
                chlIndex = 0,
                chlType = 1,
                guid = new Guid("00000003-0000-0000-0000-000000000000"),
                guidN1K = Guid.NewGuid(),
                mainStreamBitrate = 0,
                networkAddr = "192.168.1.97",
                online = 1,
                password = "pass",
                port = 9008,
                subStreamBitrate = 0,
                userName = "root",
                videoFormat = 0
            };

            cl[3] = new ChannelList
            {
                bSupportPTZ = 0,
                bSupport3DPTZ = 0,
                cameraName = "Generic IP Camera2",
                chlIndex = 0,
                chlType = 1,
                guid = new Guid("00000004-0000-0000-0000-000000000000"),
                guidN1K = Guid.NewGuid(),
                mainStreamBitrate = 0,
                networkAddr = "192.168.1.158",
                online = 0,
                password = "pass",
                port = 9008,
                subStreamBitrate = 0,
                userName = "root",
                videoFormat = 0
            };

            // The guid comes from the decimal index written into the first group. For example, i =
            // 10 gives "00000010-0000-0000-0000-000000000000" and the name "IPCamera 010". guidN1K
            // is random on every call.
            for (int i = 4; i < 64; i++)
                if (i != 2 && i != 3)
                    cl[i] = new ChannelList
                    {
                        bSupportPTZ = 0,
                        bSupport3DPTZ = 0,
                        cameraName = "IPCamera " + i.ToString("000"),
                        chlIndex = 0,
                        chlType = 1,
                        guid = new Guid($"{i:00000000}-0000-0000-0000-000000000000"),
                        guidN1K = Guid.NewGuid(),
                        mainStreamBitrate = 0,
                        networkAddr = "192.168.1." + i.ToString("000"),
                        online = 1,
                        password = "pass",
                        port = 9008,
                        subStreamBitrate = 0,
                        userName = "root",
                        videoFormat = 0
                    };

            return cl;
        }
    }
}
