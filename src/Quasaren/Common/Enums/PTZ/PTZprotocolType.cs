/*
 * Names a PTZ control protocol; None and Unknown share Empty's value 0x99, which lies outside the
 * numbered run 0 to 8.
 */
using System;

namespace Quasaren.Common.Enums.PTZ
{
    [Serializable]
    public enum PTZprotocolType
    {
        CalsavexC = 0,
        CalsavexC1 = 1,
        CalsavexC2 = 2,
        PelcoD = 3,
        Empty = 0x99,

        None = Empty,
        Unknown = Empty,

        PELCO_D = PelcoD,
        QUASAREN = 4,
        IP = 5,
        SANYO = 6,
        AIVACK = 7,
        ptNameLess = 8
    }
}
