/*
 * Reference-counted set of virtual cameras used for playback. A camera enters with one reference
 * through AddVirtualCamera, and GetVirtualCamera finds it by its base camera and adds a reference.
 * ReleaseVirtualCamera drops one reference and releases and removes the camera when none are left.
 * Changes and lookups lock on the list object itself. The two setup helpers read the global
 * Root.PlaybackContainer rather than this instance.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;

namespace Quasaren.Common.Base
{
    public class PlaybackList : IEnumerable<IVirtualCamera>
    {
        /// <summary>
        /// Pairs a camera with the number of holders still using it.
        /// </summary>
        private class VirtualCam
        {
            public IVirtualCamera camera;
            public int references;

            public VirtualCam(IVirtualCamera cam)
            {
                this.camera = cam;
                references = 1;
            }
        }

        private List<VirtualCam> list = new List<VirtualCam>();

        /// <summary>
        /// Builds a new list on each read, without taking the lock.
        /// </summary>
        public List<IVirtualCamera> List
        {
            get
            {
                List<IVirtualCamera> newList = new List<IVirtualCamera>();
                foreach (VirtualCam vc in list)
                {
                    newList.Add(vc.camera);
                }
                return newList;
            }
        }

        public PlaybackList()
        { }

        public void DestroyVirtualCamera(IRecorder rec)
        {
            lock (this)
            {
                // Cameras tied to the given recorder stay in the list and keep their reference
                // counts.
                foreach (VirtualCam vc in list)
                    if (vc.camera.Record == rec)
                        vc.camera.DestroyVirtualCamera(rec);
            }
        }

        /// <summary>
        /// Releases every camera whatever its count, then empties the list.
        /// </summary>
        public void ReleaseAllVirtualCamera()
        {
            lock (this)
            {
                foreach (VirtualCam vc in list)
                    vc.camera.Release();
                list.Clear();
            }
        }

        public int ReleaseVirtualCamera(IVirtualCamera cam)
        {
            if (cam == null)
                return (-1);
            lock (this)
            {
                VirtualCam vc = (from v in list
                                 where v.camera == cam
                                 select v).FirstOrDefault();
                if (vc != null)
                {
                    // Example: a camera that was added (count 1) and fetched once more (count 2)
                    // returns 1 on the first release and 0 on the second, and the second call also
                    // releases and removes it. A null or unknown camera gives -1.
                    vc.references--;
                    if (vc.references < 1)
                    {
                        vc.camera.Release();
                        list.Remove(vc);
                    }
                    return (vc.references);
                }
            }
            return (-1);
        }

        public IVirtualCamera GetVirtualCamera(ICamera cam, bool checkMaxChannels)
        {
            // The limit check runs only when asked, and only for a limited-playback camera whose
            // device reports a maximum. When it fails, the method returns null even if the camera
            // is already in the list.
            if (checkMaxChannels)
                if (cam is ILimitedPlayback)
                    if (cam.Device is IMaxPlayback)
                        if (!((IMaxPlayback)(cam.Device)).CanPlaybackNextCamera)
                            return null;

            if (cam != null)
            {
                lock (this)
                {
                    // Matches by BaseCamera, so cam is the underlying camera, not a virtual one.
                    // No match gives null.
                    VirtualCam vc2 = (from vc in list
                                      where (vc.camera.BaseCamera == cam)
                                      select vc).FirstOrDefault();
                    if (vc2 != null)
                    {
                        vc2.references++;
                        return (vc2.camera);
                    }
                }
            }
            return null;
        }

        public bool Exist(IVirtualCamera vcam)
        {
            lock (this)
            {
                VirtualCam vc2 = (from vc in list
                                  where (vc.camera == vcam)
                                  select vc).FirstOrDefault();
                if (vc2 != null)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Not checked for duplicates; adding the same camera twice makes two
        /// entries.
        /// </summary>
        public void AddVirtualCamera(IVirtualCamera vcam)
        {
            if (vcam != null)
                lock (this)
                {
                    list.Add(new VirtualCam(vcam));
                }
        }

        public int Count
        {
            get { return list.Count; }
        }

        public IEnumerator<IVirtualCamera> GetEnumerator()
        {
            // Copies the cameras under the lock, so callers can enumerate while others change the
            // list.
            List<IVirtualCamera> newList = new List<IVirtualCamera>();
            lock (this)
            {
                foreach (VirtualCam vc in list)
                    newList.Add(vc.camera);
            }
            return newList.GetEnumerator();
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public int GetLeastValueOfPlaybackSetupField(PlaybackSetupField field)
        {
            // The result stays int.MaxValue when there are no cameras or the field is none of the
            // five handled below.
            int leastVal = int.MaxValue;
            foreach (IVirtualCamera vc in Root.PlaybackContainer.List)
            {
                if (field == PlaybackSetupField.MaxSpeed)
                {
                    if (vc.PlaybackConfig.MaxSpeed < leastVal)
                        leastVal = vc.PlaybackConfig.MaxSpeed;
                }
                else if (field == PlaybackSetupField.FullStreamForSpeed)
                {
                    if (vc.PlaybackConfig.FullStreamForSpeed < leastVal)
                        leastVal = vc.PlaybackConfig.FullStreamForSpeed;
                }
                else if (field == PlaybackSetupField.FullStreamForCount)
                {
                    if (vc.PlaybackConfig.FullStreamForCount < leastVal)
                        leastVal = vc.PlaybackConfig.FullStreamForCount;
                }
                else if (field == PlaybackSetupField.MaxCountForFastPlayback)
                {
                    if (vc.PlaybackConfig.MaxCountForFastPlayback < leastVal)
                        leastVal = vc.PlaybackConfig.MaxCountForFastPlayback;
                }
                else if (field == PlaybackSetupField.MaxPlaybackCount)
                {
                    if (vc.PlaybackConfig.MaxPlaybackCount < leastVal)
                        leastVal = vc.PlaybackConfig.MaxPlaybackCount;
                }
            }
            return leastVal;
        }

        public double[] GetCommonSpeeds()
        {
            var resultList = new List<double>();
            // Collects each configured speed that some camera lacks. A speed is added once for
            // every camera that lacks it.
            foreach (var val in PlaybackSetup.CONFIG.AvailableSpeeds)
            {
                foreach (IVirtualCamera vc in Root.PlaybackContainer.List)
                {
                    if (!vc.PlaybackConfig.AvailableSpeeds.Contains(val))
                        resultList.Add(val);
                }
            }
            // Example: the configuration offers 1, 2 and 4; one camera supports 1 and 2, another 1
            // and 4. Speeds 2 and 4 are removed, so only 1 is returned. With no cameras, all
            // configured speeds come back.
            List<double> commonSpeedsList = PlaybackSetup.CONFIG.AvailableSpeeds.ToList();
            foreach (double wrongVal in resultList)
            {
                commonSpeedsList.Remove(wrongVal);
            }
            return commonSpeedsList.ToArray();
        }
    }
}
