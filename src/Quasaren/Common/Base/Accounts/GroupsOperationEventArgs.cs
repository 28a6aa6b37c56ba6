/*
 * Event data that carries the Group an operation acted on, as a read-only value set at
 * construction.
 */
using System;

namespace Quasaren.Common.Base.Accounts
{
    public class GroupsOperationEventArgs : EventArgs
    {
        private Group groupWorking = null;

        public Group GroupWorking
        {
            get { return groupWorking; }
        }

        public GroupsOperationEventArgs(Group groupWorking)
        {
            this.groupWorking = groupWorking;
        }
    }
}
