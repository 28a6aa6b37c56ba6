/*
 * Pairs a QUASARENId with an OutId to identify one output. ToString gives "3, 7" for ids 3 and 7.
 */
using System;

namespace Quasaren.InputOutputModule.InputOutputEngine
{
    [Serializable]
    public struct AllOutputId
    {
        public int QUASARENId;
        public int OutId;

        public AllOutputId(int quasaRenId, int outId)
        {
            QUASARENId = quasaRenId;
            OutId = outId;
        }

        public override string ToString()
        {
            return QUASARENId.ToString() + ", " +
                OutId.ToString();
        }
    }
}
