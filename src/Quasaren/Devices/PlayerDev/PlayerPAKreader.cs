/*
 * Serves a recorder's files out of one PAK archive instead of loose files on disk. OpenFile swaps
 * the inherited stream for a PAKstream on the named entry inside the archive, reads its file
 * header and moves to the first correct frame; CloseFile releases that stream. The other helpers
 * each open their own short-lived PAKstream on the same archive to read a binary file header, a
 * MinInfoFrame at a given offset, or the XML header of a ".nres" reserve file that holds the next
 * file index. Only OpenFile and CloseFile lock the instance.
 */
using System.Linq;
using System.Text;

using Quasaren.Common;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Devices.Camera;
using Quasaren.FileSystem.Recorder;
using Quasaren.QuasarenPlayer;
using Quasaren.QuasarenPlayer.Exceptions;

using System.Xml.Serialization;

using Recorder = Quasaren.FileSystem.Recorder.Recorder;

namespace Quasaren.Devices.PlayerDev;

public class PlayerPAKreader : FileSystem.Recorder.Reader, IReader
{
    string _pakFileName; //full path with the filename
    RawReader raw;
    Recorder rec;
    string baseName => rec.baseName;
    string baseExtension => rec.baseExtension;
    public PlayerPAKreader(IRecorder record, string fileName, bool readOnly) : base((Recorder)record)
    {
        IsInitialize = false;
        _pakFileName = fileName;
        // raw is assigned only here, so the PlayerPAKrawReader check in IsMinInfoFrameAndFill
        // always succeeds.
        raw = new PlayerPAKrawReader(fileName, readOnly);
        rec = (Recorder)record;
    }

    /// <summary>
    /// The recorder's files are read out of the PAK: the stream is set on the file inside it
    /// </summary>
    public override bool OpenFile(string file)
    {
        lock (this)
        {
            filename = file;
            timeVideoMin = DateTime.MaxValue;
            timeVideoMax = DateTime.MinValue;
            // Releases any previously opened entry first; the nested lock in CloseFile re-enters
            // the same monitor on this thread, so it does not block.
            CloseFile();
            fs = new PAKstream(_pakFileName, file);
            // A null filefullPath means the entry was not found in the archive, and the open is
            // reported as failed.
            if (((PAKstream)fs).filefullPath == null) return false;
            fileHeader = ReadFileHeader(fs);
            GoToFirstCorrectFrame();
            return true;
        }
    }

    public override void CloseFile()
    {
        lock (this)
        {
            (fs as PAKstream)?.ClosePAK();
            fs = null;
        }
    }

    public string PakFile
    {
        get { return _pakFileName; }
    }

    /// <summary>
    /// Fills data from MFI for specified file
    /// </summary>
    /// <param name="secounds"></param>
    /// <param name="index"></param>
    /// <returns></returns>
    protected bool IsMinInfoFrameAndFill(ref SecInfoFrame[] secounds, int index, long position)
    {
        bool retVal = false;
        // The entry name is baseName, index and baseExtension joined, e.g. base "rec", index 5 and
        // ".dat" give "rec5.dat" under RootFolder.
        string fileNameFullPath = System.IO.Path.Combine(rec.RootFolder, this.baseName + index.ToString() + this.baseExtension);
        fileNameFullPath = System.IO.Path.GetFullPath(fileNameFullPath);
        if (!raw.FileExists(fileNameFullPath)) return false;
        string pakFileName = "";
        if (raw is PlayerPAKrawReader)
        {
            PlayerPAKrawReader trueRaw = (PlayerPAKrawReader) raw;
            pakFileName =  trueRaw.PAKFileName;
        }
        if (pakFileName == "") return false;
        PAKstream pakFileStream = null;
        try
        {
            pakFileStream = new PAKstream(pakFileName, fileNameFullPath);
            Header h = new Header();
            pakFileStream.Position = position;
            pakFileStream.Read(h.Head, 0, h.Size());

            // Returns true whenever the header at position is a MinInfoFrame, even if decoding
            // yields null; in that case secounds is left unchanged.
            if (h.GetFrameType == StreamFrameType.MinInfoFrame)
            {
                retVal = true;
                Byte[] frameBytes = new byte[h.GetDataLenght];
                pakFileStream.Read(frameBytes, 0, frameBytes.Length);
                MinInfoFrame minFrame = MinInfoFrame.FromBinary(frameBytes, h.DataFormat);
                if (minFrame != null)
                    secounds = minFrame.SecondsTable;
            }
        }
        catch (Exception ex)
        {
        }
        // Any exception inside the try is swallowed, and the result is whatever retVal held when
        // it was thrown; the stream is closed either way.
        if (pakFileStream != null)
        {
            pakFileStream.ClosePAK();
        }
        return retVal;

    }

    /// <summary>
    /// Returns the next index stored in the reserve file for index, and throws
    /// FileNotFoundException if that file is not in the archive.
    /// </summary>
    public int getIndex(int index)
    {
        string BackUpFilePath = PathToReserveFile(index);
        int nextIndex = GetReserveNextFileIndex(index);
        return nextIndex;
    }
    string PathToReserveFile(int ind)
    {
        string fileNameFullPath = Path.GetFullPath(raw.Filename);
        string dirFullPath = Path.GetDirectoryName(fileNameFullPath);
        // Reserve files sit beside raw.Filename, e.g. index 3 gives baseName + "3.nres".
        string filePath = Path.Combine(Path.GetFullPath(dirFullPath),this.baseName + ind.ToString() + ".nres");
        return filePath;
    }

    public new object GetChecksumFromFileHeader(string path)
    {
        return GetFileHeader(path).CheckSum;
    }

    public new DateTime GetBeginTimeFromFileHeader(string path)
    {
        return GetFileHeader(path).BeginTime;
    }
    public new DateTime GetEndTimeFromFileHeader(string path)
    {
        return GetFileHeader(path).EndTime;
    }

    private FileHeader GetFileHeader(string filePath)
    {
        // The header is taken from the first 100 bytes of the entry and converted by
        // Serialize.BytesToType.
        Byte[] arr = new Byte[100];
        PAKstream pakStream = new (_pakFileName, filePath);
        pakStream.Read(arr, 0, arr.Length);
        pakStream.ClosePAK();
        FileHeader fheader = (FileHeader) Serialize.BytesToType(arr, typeof(FileHeader));
        return fheader;
    }

    private string ReadHeaderXml(System.IO.Stream stream)
    {
        const string endTag = "</BackUpFileHeader>";
        byte[] buffer = new byte[4096];
        StringBuilder sb = new StringBuilder();
        int read;
        // Each chunk is decoded and appended, then the whole text gathered so far is searched
        // case-insensitively for the closing tag. The returned text ends at that tag, so any bytes
        // after it are dropped.
        while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
        {
            string chunk = Encoding.UTF8.GetString(buffer, 0, read);
            sb.Append(chunk);
            int end = sb.ToString().IndexOf(endTag, StringComparison.OrdinalIgnoreCase);
            if (end >= 0)
            {
                // Znaleziono koniec XML
                string xmlContent = sb.ToString().Substring(0, end + endTag.Length);
                return xmlContent;
            }
        }
        throw new InvalidOperationException("Nie znaleziono </BackUpFileHeader> w strumieniu.");
    }


    int GetReserveNextFileIndex(int ind)
    {
        string path = PathToReserveFile(ind);
        PAKstream pakStream = new PAKstream(_pakFileName, path);
        string xmlText = "";
        // The path must match a fileList entry exactly; otherwise FileNotFoundException is thrown.
        if (pakStream.fileList.Any(f => f.path == path))
        {
            xmlText = ReadHeaderXml(pakStream);
            pakStream.ClosePAK();
            BackUpFileHeader myHeader = null;
            XmlSerializer serializer = new XmlSerializer(typeof(BackUpFileHeader));
            using (StringReader reader = new StringReader(xmlText))
            {
                myHeader = (BackUpFileHeader)serializer.Deserialize(reader);
            }
            if (myHeader != null) return myHeader.NextIndex;
        }
        else
            throw new FileNotFoundException();
        // Reached only when deserialization yields null.
        return -1;
    }

}
