/*
 * Holds Group accounts in an AccessAccountList, with typed add, remove and indexer wrappers, plus
 * lookups by group id and by user id across all member groups.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Quasaren.Common.Base.Accounts 
{
    [Serializable]
    [TypeConverter(typeof(StringConverter))]
    public class Groups : AccessAccountList
    {
        public Groups() : base() { }
        /// <summary>
        /// Adds each given group in list order through Add.
        /// </summary>
        public Groups(List<Group>  relations) : this()
        {
            foreach (Group r in relations)
                Add(r);
        }

        #region METHODs
        public bool AddIfNotExist(Group item)
		{
            return base.AddIfNotExist(item);
		}

        public void Remove(Group group)
		{
			base.Remove (group);
		}

        public void Add(Group group)
		{
			base.Add(group);
		}

        public Group FindGroupForID(int id)
        {
            foreach (Group g in this)
            {
                if (g.ID == id)
                    return g;
            }
            return null;
        }

        /// <summary>
        /// Searches the groups in list order and returns the first user with that login id, or
        /// null.
        /// </summary>
        public User FindUserForID(int id)
        {
            User findedUser = null;
            foreach (Group g in this)
            {
                findedUser = g.FindUserForID(id);
                if(findedUser != null)
                    return findedUser;
            }
            return findedUser;
        }

        /// <summary>
        /// Two groups named A and B give "| A | B | "; an empty list falls back to the base text.
        /// </summary>
        public override string ToString()
        {
            if (Count > 0)
            {
                string s = "| ";
                foreach (Group g in this)
                    s += g.Name + " | ";
                return s;
            }
            else
                return base.ToString();
        }
        #endregion METHODs

        /// <summary>
        /// The cast throws InvalidCastException if the stored entry is not a Group.
        /// </summary>
        public new Group this[int index] { get { return (Group)base[index]; } set { base[index] = value; } }
	}
}
