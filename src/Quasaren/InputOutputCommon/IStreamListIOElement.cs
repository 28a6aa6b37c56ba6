using System.Collections.Generic;

namespace Quasaren.InputOutputCommon
{
    /// <summary>
    /// Named element that watches a list of cameras (stream supervisor, action counter).
    /// </summary>
    public interface IStreamListIOElement
    {
        string Name { get; set; }
        List<int> CameraIdList { get; set; }
        string ServerIp { get; set; }
    }
}
