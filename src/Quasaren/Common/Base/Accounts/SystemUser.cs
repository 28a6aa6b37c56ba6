/*
 * Provides a single SystemUser instance that belongs to a private User-type group with priority 1,
 * so that non-person actions can run as a user.
 */
namespace Quasaren.Common.Base.Accounts
{
    public sealed class SystemUser : User
    {
        private static readonly SystemUser instance;
        private static readonly Group groupInstance;

        static SystemUser()
        {
            instance = new SystemUser();
            groupInstance = new Group()
            {
                GroupType = Enums.GroupType.User,
                Priority = 1,
            };
            // Setting the parent field directly skips the OwnerGroup setter, so the group's user
            // list stays empty and no UserAdded event or log entry is produced.
            instance.parent = groupInstance;
        }

        SystemUser()
        {
        }

        public static SystemUser Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// The getter always returns the fixed group, whatever parent holds.
        /// </summary>
        public override Group OwnerGroup => groupInstance;

        public override string ToString()
        {
            return "SystemUser";
        }
    }
}
