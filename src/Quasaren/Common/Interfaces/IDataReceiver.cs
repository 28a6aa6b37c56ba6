/*
 * Takes one data frame at a time by reference and reports a ReturnCode.
 */
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Enums;

namespace Quasaren.Common.Interfaces
{
    public interface IDataReceiver	 // -audio/-video/-analryics/-motion/-reports/-frames with validation
    {
        ReturnCode ProcessData(ref DataFrame data);
    }
}
