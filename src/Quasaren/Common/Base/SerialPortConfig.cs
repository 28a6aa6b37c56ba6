using System;

namespace Quasaren.Common.Base
{
    /// <summary>
    /// Configuration of a serial (RS 485) port; the configuration tree's RS 485 node carries one.
    /// </summary>
    [Serializable]
    public class SerialPortConfig
    {
    }
}
