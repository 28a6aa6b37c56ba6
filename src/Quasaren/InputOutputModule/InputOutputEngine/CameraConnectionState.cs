/*
 * Tracks, per camera id, when the camera or its device was last seen disabled. After both are
 * enabled again, the camera is kept from being checked until a quiet period has passed. The list
 * lives in memory only and is recreated if null.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Quasaren.InputOutputCommon.RecordingsEvents;

namespace Quasaren.InputOutputModule.InputOutputEngine
{
    internal class CameraConnectionState
    {
        [NonSerialized]
        private List<StreamConnectionInfo> disconnectedStreams = new List<StreamConnectionInfo>();

        public CameraConnectionState()
        {
            disconnectedStreams = new List<StreamConnectionInfo>();
        }

        /// <summary>
        /// When disabled, records or refreshes the id's timestamp and returns false. When enabled,
        /// with inertia 10: if the camera was last seen disabled at t, a call at t+8 returns false,
        /// and a call at t+11 removes the entry and returns true.
        /// </summary>
        internal bool CameraCanBeChecked(int id, bool isCameraEnabled, bool isDeviceEnabled, int inertia = 10)
        {
            if (disconnectedStreams == null) disconnectedStreams = new List<StreamConnectionInfo>();
            if (isCameraEnabled & isDeviceEnabled)
            {
                if (disconnectedStreams.Any(c => c.Id == id) && (DateTime.Now - disconnectedStreams.First(c => c.Id == id).TimeStamp).TotalSeconds > inertia)
                    disconnectedStreams.RemoveAll(c => c.Id == id);
                if (!disconnectedStreams.Any(c => c.Id == id)) return true;
                return false;
            }
            else
            {
                if (!disconnectedStreams.Any(c => c.Id == id)) disconnectedStreams.Add(new StreamConnectionInfo { Id = id, TimeStamp = DateTime.Now });
                if (disconnectedStreams.Any(c => c.Id == id)) disconnectedStreams.First(c => c.Id == id).TimeStamp = DateTime.Now;
                return false;
            }
        }
    }
}
