/*
 * A named function right with a short value and its own AccessAccountList, created empty; the list
 * reference itself cannot be replaced from outside. ToString gives name=value, so "Export" with
 * value 3 prints "Export=3".
 */
using Quasaren.Common.Base.Accounts;

namespace Quasaren.Common.Base
{
    public class FunctionAccessRights
    {
        private short value;
        private string name;
        private AccessAccountList accountList = new AccessAccountList();

        public FunctionAccessRights(string name, short funVal)
        {
            this.value = funVal;
            this.name = name;
        }

        public short Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public AccessAccountList AccountList
        {
            get { return accountList; }
        }

        public override string ToString()
        {
            return name + "=" + value.ToString();

        }
    }
}
