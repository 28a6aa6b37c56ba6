using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Devices.PlayerDev;
using Quasaren.RecordExport.RecordExport_Engine;

namespace Quasaren.AVIExport.AviExport_Engine
{
    /// <summary>
    /// One export that the server runs for a remote client: the recordings of the cameras from
    /// TimeStart to TimeEnd, one camera after another through one builder (AVI files, or one PAK
    /// archive for all cameras), on its own thread. The client asks for Progress until Finished.
    /// </summary>
    public class ExportJob
    {
        private readonly List<ICamera> cameras;
        private readonly DateTime timeStart;
        private readonly DateTime timeEnd;
        private readonly string name;
        private readonly RecordExport2 recordBuilder;
        private Thread thread;
        private volatile bool stopped;
        private volatile int done;

        public ExportJob(bool avi, List<ICamera> cameras, DateTime timeStart, DateTime timeEnd, string folder, bool useRemoteRecord, string name)
        {
            this.cameras = cameras;
            this.timeStart = timeStart;
            this.timeEnd = timeEnd;
            this.name = name;
            Folder = folder;
            if (avi)
            {
                AviBuilder = new AviExport2 { FolderPath = folder, UseRemoteRecord = useRemoteRecord };
                ExportBuilder = AviBuilder;
            }
            else
            {
                recordBuilder = new RecordExport2 { FolderPath = folder, UseRemoteRecord = useRemoteRecord };
                ExportBuilder = recordBuilder;
            }
        }

        /// <summary>
        /// The client's request that started the job.
        /// </summary>
        public object Request { get; set; }

        /// <summary>
        /// The AVI builder, or null for a PAK export.
        /// </summary>
        public AviExport2 AviBuilder { get; }

        public IAviExport ExportBuilder { get; }

        /// <summary>
        /// The folder the files are written to.
        /// </summary>
        public string Folder { get; }

        public bool Finished { get; private set; }

        /// <summary>
        /// Every camera was exported and the job was not stopped.
        /// </summary>
        public bool Success { get; private set; }

        /// <summary>
        /// Percent of the whole job: the cameras done and the share of the current one.
        /// </summary>
        public double Progress
        {
            get
            {
                if (Finished)
                    return 100;
                return (done * 100 + ExportBuilder.Procent) / cameras.Count;
            }
        }

        public void Start()
        {
            if (thread != null)
                return;
            thread = new Thread(Run) { IsBackground = true, Name = "Export job " + name };
            thread.Start();
        }

        public void Stop()
        {
            stopped = true;
            ExportBuilder.StopExport();
        }

        private void Run()
        {
            bool success = true;
            PAKstream pak = null;
            try
            {
                if (recordBuilder != null)
                {
                    Directory.CreateDirectory(Folder);
                    pak = new PAKstream(Path.Combine(Folder, name + "_" + timeStart.ToString("yyyyMMdd_HHmmss") + ".PAK"), FileMode.Create, FileAccess.Write);
                    recordBuilder.PAKreaderwriter = pak;
                }

                for (done = 0; done < cameras.Count && !stopped; done++)
                {
                    // The builders clamp the range to the camera's recordings, so it is set again for each camera.
                    if (AviBuilder != null)
                    {
                        AviBuilder.SelectCameraChanel = cameras[done];
                        AviBuilder.ExportFrom = timeStart;
                        AviBuilder.ExportTo = timeEnd;
                    }
                    else
                    {
                        recordBuilder.SelectCameraChanel = cameras[done];
                        recordBuilder.ExportFrom = timeStart;
                        recordBuilder.ExportTo = timeEnd;
                        pak.WritePAKheader(new StructPAKheader(DateTime.Now));
                    }
                    if (!ExportBuilder.StartExport(IntPtr.Zero))
                        success = false;
                }

                if (pak != null && !stopped)
                {
                    CameraPAKList cpl = new CameraPAKList();
                    cpl.AddChannels(cameras);
                    using (MemoryStream ms = new MemoryStream())
                    {
                        cpl.WriteTo(ms);
                        pak.AddFile(ms, "cameraList.nconfig", "cameraList.nconfig");
                    }
                }
            }
            catch (Exception ex)
            {
                success = false;
                Quasaren.Common.Root.LogException("ExportJob: " + ex.ToString());
            }
            finally
            {
                if (pak != null)
                    pak.ClosePAK();
            }
            Success = success && !stopped;
            Finished = true;
        }
    }
}
