using System;

namespace Quasaren.Common.Base.DIO
{
    /// <summary>
    /// Defines DIO pins types
    /// </summary>
    [Serializable]
    public enum DIOType
    {
        /// <summary> Both state </summary>
        Undirected,
        /// <summary> Input state </summary>
        Input,
        /// <summary> Output state </summary>
        Output,

        di = Input,
        DI_INPUT = Input,

        DigitalInput = Input,
        INPUT_HIGH = 3,
        DIO = 4,
        D = 5
    }
}
