/*
 * Lists the three outcomes of checking a remote file: it exists (0), does not exist (1), or the
 * check failed (2).
 */
using Seldelor.Utilities;
using Seldelor.Utilities.Ranges;
using Quasaren.Common.Base;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Static;

namespace Quasaren.Devices.Solmelio
{
    public enum RemoteFileStatusCode
	{
		Exist = 0,
		NotExist = 1,
		Error = 2
	}
}
