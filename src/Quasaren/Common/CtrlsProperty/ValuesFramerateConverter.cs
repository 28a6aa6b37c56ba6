/*
 * Fills the inherited values list with the fixed frame rate choices 1, 2, 3, 4, 5, 10, 15 and 25
 * for the base integer converter.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Static;
using System.Collections;

namespace Quasaren.Common.CtrlsProperty
{
    public class ValuesFramerateConverter : StandardValuesIntConverter
    {
        public ValuesFramerateConverter()
        {
            values = new ArrayList(new int[] { 1, 2, 3, 4, 5, 10, 15, 25 });
        }
    }
}
