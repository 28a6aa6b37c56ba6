/*
 * Reads fixed-size byte blocks from Data<index>.ndat files in the recorder's root folder and
 * decodes them as FileHeader. ReadFileHeader decodes the file before LastFileIndex.
 * GetHeaderListNext follows the chain of next-file links.
 */
#region Using

using System.Collections.Generic;
using System.IO;
using Quasaren.Common;
using Quasaren.Common.Interfaces;

#endregion

namespace Quasaren.FileSystem.Recorder;

public class FileReader
{
    #region Fields

    private IRecorder record;

    #endregion

    public FileReader(Recorder rec)
    {
        record = rec;
    }

    public void ReadFileHeader()
    {
        var arrayHead = new byte[90];
        // If LastFileIndex is 0, this opens "Data-1.ndat"; a missing file makes the FileStream
        // constructor throw.
        var index = record.Setting.LastFileIndex - 1;
        var path = record.RootFolder + "\\Data" + index + ".ndat";
        var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        fs.Read(arrayHead, 0, arrayHead.Length);
        fs.Close();
        var header =
            (FileHeader)Serialize.BytesToType(arrayHead, typeof(FileHeader));
        // CurrentIndex is taken from the file number rather than from the stored header field.
        header.CurrentIndex = index;
    }

    /// <summary>
    /// Follows NextFileIndex links from LastFileIndex and stops once the chain comes back to the
    /// start index or to any file already read. A missing file
    /// throws.
    /// </summary>
    public List<FileHeader> GetHeaderListNext()
    {
        List<FileHeader> headers = new List<FileHeader>();

        // Reads 120 bytes, although the FileHeader fields end at byte 66.
        var arrayHead = new byte[120];
        var index = record.Setting.LastFileIndex;
        var startIndex = index;
        var path = record.RootFolder + "\\Data" + index + ".ndat";
        var counter = 0;
        do
        {
            path = record.RootFolder + "\\Data" + index + ".ndat";
            var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            fs.Read(arrayHead, 0, arrayHead.Length);
            fs.Close();
            var header =
                (FileHeader)Serialize.BytesToType(arrayHead, typeof(FileHeader));
            header.CurrentIndex = index;
            headers.Add(header);
            index = header.NextFileIndex;
            // For example, with chain 5→6→5 the loop reads file 5, then file 6, and stops with two
            // headers because 5 is the start. With 3→4→4 it stops after file 4, because index 4 is
            // already in the list.
            if (startIndex == index || headers.Exists(h => h.CurrentIndex == index))
                break;
            counter++;
        } while (true);

        return headers;
    }
}
