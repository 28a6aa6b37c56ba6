// Stands in for WaveIO, the PCM wave file writer that the legacy AviExport keeps the film's sound in
// before it goes into the AVI (AviFile's AddAudioStream); it isn't in the tree. Only the members the
// export calls are declared. It writes a real wave file (RIFF WAVE, PCM).
using System;
using System.IO;
using System.Text;

public class WaveIO
{
    private FileStream file;
    private int dataLength;

    /// <summary>The wave file being written.</summary>
    public string FilePath { get; private set; }

    /// <summary>
    /// Creates the wave file: PCM of the given channels, sample rate and bits per sample. frameSize is
    /// the size of the frames that come, and length the expected size of the samples; the header
    /// holds the real size once the file is closed.
    /// </summary>
    public bool Open(string filePath, int frameSize, int channels, int sampleRate, int length, int bitsPerSample)
    {
        FilePath = filePath;
        file = new FileStream(filePath, FileMode.Create, FileAccess.Write);
        dataLength = 0;
        short blockAlign = (short)(channels * bitsPerSample / 8);
        var w = new BinaryWriter(file);
        w.Write(Encoding.ASCII.GetBytes("RIFF"));
        w.Write(36 + length);
        w.Write(Encoding.ASCII.GetBytes("WAVE"));
        w.Write(Encoding.ASCII.GetBytes("fmt "));
        w.Write(16);
        w.Write((short)1); // WAVE_FORMAT_PCM
        w.Write((short)channels);
        w.Write(sampleRate);
        w.Write(sampleRate * blockAlign);
        w.Write(blockAlign);
        w.Write((short)bitsPerSample);
        w.Write(Encoding.ASCII.GetBytes("data"));
        w.Write(length);
        w.Flush();
        return true;
    }

    /// <summary>Appends a frame of samples.</summary>
    public void AddPcmFrame(byte[] frame)
    {
        if (file == null || frame == null)
            return;
        file.Write(frame, 0, frame.Length);
        dataLength += frame.Length;
    }

    /// <summary>Sets the sizes in the header and closes the file.</summary>
    public void Close()
    {
        if (file == null)
            return;
        if (dataLength % 2 != 0)
            file.WriteByte(0);
        file.Position = 4;
        file.Write(BitConverter.GetBytes(36 + dataLength), 0, 4);
        file.Position = 40;
        file.Write(BitConverter.GetBytes(dataLength), 0, 4);
        file.Close();
        file = null;
    }
}
