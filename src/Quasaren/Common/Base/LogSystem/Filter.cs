/*
 * Holds four log filter criteria (confirm state, device types, log type and priority), each paired
 * with a Use flag that starts false. The class only stores values: it has no matching logic and
 * does not check that a value is set when its flag is on.
 */
using System.Windows.Forms;

using Quasaren.Vss.Enums;
using Quasaren.Common.Enums.LogSystem;

namespace Quasaren.Common.Base.LogSystem
{
    public class Filter
    {
        Quasaren.Common.Enums.LogSystem.Confirm confirmFlag;

        /// <summary>
        /// Each flag is independent of its value field, so setting ConfirmFlag does not switch
        /// UseConfirm on.
        /// </summary>
        private bool useConfirm = false;

        public bool UseConfirm
        {
            get { return useConfirm; }
            set { useConfirm = value; }
        }
        public Quasaren.Common.Enums.LogSystem.Confirm ConfirmFlag
        {
            get { return confirmFlag; }
            set { confirmFlag = value; }
        }

        private bool useDevTypes = false;

        public bool UseDevTypes
        {
            get { return useDevTypes; }
            set { useDevTypes = value; }
        }

        DevTypes devTypesFlag;

        public DevTypes DevTypesFlag
        {
            get { return devTypesFlag; }
            set { devTypesFlag = value; }
        }

        private bool useLogType = false;

        public bool UseLogType
        {
            get { return useLogType; }
            set { useLogType = value; }
        }

        LogType logTypeFlag;

        public LogType LogTypeFlag
        {
            get { return logTypeFlag; }
            set { logTypeFlag = value; }
        }

        private bool usePriority = false;

        public bool UsePriority
        {
            get { return usePriority; }
            set { usePriority = value; }
        }

        Priority priorityFlag;

        public Priority PriorityFlag
        {
            get { return priorityFlag; }
            set { priorityFlag = value; }
        }



    }
}
