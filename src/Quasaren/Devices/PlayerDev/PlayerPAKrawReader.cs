/*
 * Adapts RawReader to a PAK archive: fs is a PAKstream, and opening a "file" selects an entry
 * inside the archive instead of a file on disk. The archive is opened once for reading or writing.
 * After that, OpenFile narrows the stream to one entry, reads its file header and moves to the
 * first valid frame. CloseFile only clears that selection, leaving the archive open for the next
 * OpenFile.
 */
using Quasaren.Common.Interfaces;
using Quasaren.Devices.Camera;
using Quasaren.FileSystem.Recorder;
using Quasaren.QuasarenPlayer.Exceptions;


namespace Quasaren.Devices.PlayerDev;

public class PlayerPAKrawReader : RawReader
{
    public string PAKFileName = "";
    public PlayerPAKrawReader()
    {
    }

    /// <summary>
    /// read chooses a read-only open of an existing archive. Otherwise the archive is opened for
    /// writing and created if missing.
    /// </summary>
    public PlayerPAKrawReader(string PAKfile, bool read)
    {
        if (read)
        {
            OpenPAKForRead(PAKfile);
        }
        else OpenPAKForWrite(PAKfile);

        PAKFileName = PAKfile;
    }

    /// <summary>
    /// Opens PAK for writing
    /// </summary>
    /// <param name="PAKfile"></param>
    /// <returns></returns>
    public bool OpenPAKForWrite(string PAKfile)
    {
        try
        {
            fs = new PAKstream(PAKfile, FileMode.OpenOrCreate, FileAccess.Write);
            PAKFileName = PAKfile;
            return true;
        }
        catch (System.Exception ex)
        {
            throw new System.Exception(ex.ToString());
            
        }
    }

    /// <summary>
    /// Opens PAK for reading
    /// </summary>
    /// <param name="PAKfile"></param>
    /// <returns></returns>
    public bool OpenPAKForRead(string PAKfile)
    {
        try
        {
            fs = new PAKstream(PAKfile, FileMode.Open, FileAccess.Read);
            PAKFileName = PAKfile;
            return true;
        }
        catch (System.Exception ex)
        {
            throw new System.Exception(ex.ToString());
            
        }
    }

    /// <summary>
    /// Assumes fs is a PAKstream opened by one of the OpenPAK methods, since the cast would fail
    /// otherwise.
    /// </summary>
    public override bool FileExists(string file)
    {
        PAKstream pakFileStream = (PAKstream)fs;
        return pakFileStream.IsFIleExists(file);
    }

    /// <summary>
    /// True only while an entry is selected, not merely while the archive is open.
    /// </summary>
    public override bool IsOpen
    {
        get
        {
            PAKstream pakFileStream = (PAKstream)fs;
            if (pakFileStream.filefullPath == null) return false;
            else return true;
        }
    }
    /// <summary>
    /// Locks on this instance so concurrent opens do not interleave their seeks and header reads.
    /// </summary>
    public override bool OpenFile(string file)
    {
        lock (this)
        {
            try
            {
                filename = file;
                // The video time range is reset to opposite extremes before the new entry is read.
                timeVideoMin = DateTime.MaxValue;
                timeVideoMax = DateTime.MinValue;
                // The previous entry is cleared before the lookup. If the lookup fails, no entry
                // stays selected.
                CloseFile();
                PAKstream pakFileStream = (PAKstream)fs;
                bool retVal = pakFileStream.OpenFile(file);
                if (!retVal) return false;
                // The PAKstream is now positioned at the entry start, so the header is read from
                // the entry's first byte.
                fileHeader = ReadFileHeader(fs);
                GoToFirstCorrectFrame();

                return true;
            }
            catch(System.Exception ex)
            {
                throw new System.Exception(ex.ToString());
                
            }
        }
    }

    /// <summary>
    /// Clears only the entry selection and rewinds. The archive file stays open.
    /// </summary>
    public override void CloseFile()
    {
        PAKstream pakFileStream = (PAKstream)fs;
        pakFileStream.Close();
    }
}
