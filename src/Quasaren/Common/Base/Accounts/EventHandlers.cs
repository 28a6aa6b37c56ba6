/*
 * Declares the delegate types for account, user, login, group, grant and account-list
 * notifications; the last two take no arguments, so their handlers get no sender and no event
 * data.
 */
namespace Quasaren.Common.Base.Accounts;

public delegate void AccessAccountEventHandler(object sender, AccessAccountEventArgs e);
public delegate void UserEventHandler(object sender, UserEventArgs e);
public delegate void LoginEventHandler(object sender, LoginEventArgs e);
public delegate void GroupsOperationEventHandler(object sender, GroupsOperationEventArgs e);
public delegate void AccessAccountsEventHandler(object sender, AccessAccountsEventArgs e);
public delegate void GrantsAccountEventHandler(object sender, GrantsAccountEventArgs e);
public delegate void ChengeUserOrGroup();
public delegate void ChengeValuesUserOrGroup();
