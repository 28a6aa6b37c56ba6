/*
 * Declares an empty internal class with no members, fields or behavior.
 */
using System.Windows.Forms;

namespace Quasaren.Common.Enums
{
    class RecordingState
    {
    }
}
