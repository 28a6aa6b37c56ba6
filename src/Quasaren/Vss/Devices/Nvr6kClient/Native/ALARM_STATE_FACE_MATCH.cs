/*
 * Face-match alarm data for marshalling. byName is an inline 32-character buffer, so at most 31
 * characters plus the terminator fit.
 */
using System;
using System.Runtime.InteropServices;

namespace Quasaren.Vss.Devices.Nvr6kClient.Native
{
    public struct ALARM_STATE_FACE_MATCH
    {
        public FILETIME frameTime;
        public uint dwRealFaceID;
        public uint dwGrpID;
        public uint dwLibFaceID;
        public uint dwHandle;
        public uint dwSimilar;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public String byName;
        public Guid ChannelID;
    }
}
