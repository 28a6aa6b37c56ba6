/*
 * Looks cameras up by id in the device registry reached through BaseQuasarenRoot.Devices. A remote
 * lookup walks the channels of every IQuasarenDevice and matches on RemoteNMSid. A local lookup
 * passes the id to the registry's GetCameraById. A caller's id list can also be pruned in place to
 * the QuasarenIds still found on video devices, using a static id cache that is rebuilt before
 * each check.
 */
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using static Quasaren.Common.Root;
using System.Linq;
using System.Collections.Generic;

namespace Quasaren.Forms.FenvaZa.Controls.IO
{
	public static class CameraFinder
	{
		public static ICamera FindRemoteCamera(int StreamId)
		{
            List<IDevice> iDeviceIPlist = BaseQuasarenRoot.Devices.Devices;


			return FindRemoteCamera(StreamId, iDeviceIPlist);
		}

        static ICamera FindRemoteCamera(int remoteChnQuasarenId, List<IDevice> iDeviceIPlist)
        {
            // -1 means there is no remote id, so the search is skipped and null is returned.
            // Otherwise the first channel in device order whose RemoteNMSid matches wins.
            if (remoteChnQuasarenId != -1)
			{
				foreach (IDevice iDeviceIP in iDeviceIPlist)
				{
                    if (iDeviceIP is IQuasarenDevice)
                    {
						foreach (ICameraStream cam in iDeviceIP.Channels)
						{

							// This is a direct cast, so any channel of an IQuasarenDevice that is
							// not an IRemoteQuasarenObject throws.
							IRemoteQuasarenObject camRemote = (IRemoteQuasarenObject)(cam);
							{
                                if (camRemote.RemoteNMSid == remoteChnQuasarenId)
                                {
                                    // The match is returned with as, so a matching channel that is
                                    // not an ICamera yields null and still ends the search.
                                    return camRemote as ICamera;
                                }
							}
						}
					}
				}
			}
			return null;

		}

        public static ICamera FindLocalCamera(int StreamId)
        {
            return BaseQuasarenRoot.Devices.GetCameraById(StreamId);
        }

        /// <summary>
        /// Static cache shared by all callers and refilled only by Rebuild_QUASARENCameraIdList.
        /// </summary>
        static List<int> QUASARENCameraIdList = new List<int>();
		/// <summary>
		/// Lists the QuasarenIds of all cameras on devices that have video. The device list is
		/// locked while it is read.
		/// </summary>
		private static void Rebuild_QUASARENCameraIdList()
		{
			QUASARENCameraIdList.Clear();
			List<IDevice> iDeviceList = BaseQuasarenRoot.Devices.Devices;
			if (iDeviceList != null)
			{
				lock (iDeviceList)
				{
					QUASARENCameraIdList.Clear();
					foreach (IDevice iDv in iDeviceList)
					{
						IDeviceVideo idVideo = iDv as IDeviceVideo;
						if (idVideo != null)
							QUASARENCameraIdList.AddRange(idVideo.Cameras.Select(a => a.QuasarenId));
                    }
				}
			}
		}
		public static void ClearingListOfDelatedCameraInQUASAREN(List<int> cameraIdList)
		{
			// Walks backwards so that RemoveAt does not shift entries not yet visited. Example:
			// [5, 7, 9] with cameras 5 and 9 present leaves [5, 9]; an empty list does nothing.
			for (int i = cameraIdList.Count - 1; i >= 0; i--)
			{
				//obsługa błędu - QuasarenCameraIdList nie był aktualny
				Rebuild_QUASARENCameraIdList();
				if (!QUASARENCameraIdList.Contains(cameraIdList[i]))
				{
					cameraIdList.RemoveAt(i);
				}
			}
		}

	}
}
