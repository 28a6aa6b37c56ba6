/*
 * Serializable container that carries the group list to and from storage; Items stays null until
 * it is assigned.
 */
using System;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Interfaces;


namespace Quasaren.AccountManager
{
	[Serializable]
	public class UsersConfiguration :   IConfigurationSave
	{
		private Groups items = null;
		
		public Groups Items
		{
			get
			{
				return items;
			}
			set
			{
				items = value;
			}
		}

		public UsersConfiguration()
		{
		}


	
	}
}
