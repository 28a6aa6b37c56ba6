using System;
using System.Collections.Generic;
using System.Data;

namespace Quasaren.Pos
{
    /// <summary>
    /// A client's POS question to a QUASAREN server (PosData / PosListInfoRequest): what to send
    /// back (the POS list, the transactions matching Sql between From and To, whether a recording
    /// exists at From for the POS named PosName). deviceIp picks the server on the client side.
    /// </summary>
    [Serializable]
    public class PosQuestionPackage
    {
        public bool GetRecordingExists;
        public bool GetPos;
        public bool GetDataTable;
        public bool GetDiscreet;
        public bool GetPlayback;
        public string PosName;
        public string Sql;
        public DateTime From;
        public DateTime To;
        public string deviceIp;
    }

    /// <summary>
    /// The server's answer: its POS list, the transactions found (Grid) and how they were asked for.
    /// </summary>
    [Serializable]
    public class PosAnswerPackage
    {
        public string returnSql;
        public List<Pos> PosList;
        public DataSet Grid;
        public bool RecordingExists;
        public bool IsDiscreet;
        public bool Playback;
    }
}
