using System;
using NAudio.Wave;

namespace Capture
{
    /// <summary>
    /// Samples of the microphone for the talk-back of a video window.
    /// </summary>
    public class SampleDataEventArgs : EventArgs
    {
        public SampleDataEventArgs(short[] data)
        {
            Data = data;
        }

        /// <summary>
        /// 16-bit PCM, 8000 Hz, mono: the form the cameras' G.711 back channel encodes.
        /// </summary>
        public short[] Data { get; private set; }
    }

    /// <summary>
    /// The microphone of this computer, captured with NAudio (WaveInEvent, the default input
    /// device) as 16-bit PCM, 8000 Hz, mono. One instance serves the program; Restart starts the
    /// capture anew and SampleDataReady hands out each buffer.
    /// </summary>
    public class MicCapture
    {
        private static readonly MicCapture instance = new MicCapture();
        private readonly object syncRoot = new object();
        private WaveInEvent waveIn;

        public static MicCapture Instance
        {
            get { return instance; }
        }

        public event EventHandler<SampleDataEventArgs> SampleDataReady;

        private MicCapture()
        {
        }

        public void Restart()
        {
            lock (syncRoot)
            {
                Stop();
                waveIn = new WaveInEvent();
                waveIn.WaveFormat = new WaveFormat(8000, 16, 1);
                waveIn.BufferMilliseconds = 100;
                waveIn.DataAvailable += waveIn_DataAvailable;
                waveIn.StartRecording();
            }
        }

        private void Stop()
        {
            lock (syncRoot)
            {
                if (waveIn == null)
                    return;
                waveIn.DataAvailable -= waveIn_DataAvailable;
                waveIn.StopRecording();
                waveIn.Dispose();
                waveIn = null;
            }
        }

        private void waveIn_DataAvailable(object sender, WaveInEventArgs e)
        {
            EventHandler<SampleDataEventArgs> handler = SampleDataReady;
            if (handler == null)
                return;

            short[] samples = new short[e.BytesRecorded / 2];
            Buffer.BlockCopy(e.Buffer, 0, samples, 0, samples.Length * 2);
            handler(this, new SampleDataEventArgs(samples));
        }
    }
}
