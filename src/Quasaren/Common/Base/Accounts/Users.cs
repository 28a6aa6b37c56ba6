/*
 * Keeps a list of User accounts on top of AccessAccountList and gives a converter that shows the
 * list as text. The list's methods cast between User and AccessAccount, so each stored element is
 * read back as a User. The converter writes the users' names between bars and leaves converting
 * from text to StringConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Quasaren.Common.Base.Accounts;

[Serializable]
public class Users : AccessAccountList
{
    public Users()
        : base()
    {
    }

    /// <summary>
    /// The cast selects the base AccessAccount overload instead of calling this method again.
    /// </summary>
    public new bool AddIfNotExist(User item)
    {
        return base.AddIfNotExist((AccessAccount)item);
    }

    /// <summary>
    /// Scans the list in order and returns the first user with the ID, or null when none matches.
    /// </summary>
    public User FindUserForID(int id)
    {
        foreach (User u in this)
        {
            if (u.ID == id)
            {
                return u;
            }
        }
        return null;
    }

    public new User this[int index]
    {
        // Reading casts the stored account to User.
        get { return (User)(base[index]); }
        set { base[index] = value; }
    }

}

public class UsersStringConverter : StringConverter
{
    public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
    {
        if (destinationType == typeof(Users))
            return true;

        // Always call the base to see if it can perform the conversion.
        return base.CanConvertTo(context, destinationType);
    }

    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
    {
        if (destinationType == typeof(string) && value is Users)
        {
            Users myObject = (Users)value;
            // For example, users A and B give "| A | B |", and an empty list gives "|".
            string str = "|";
            foreach (User user in myObject)
            {
                str = str + " " + user.Name + " |";
            }
            return str;
        }

        // Always call base, even if you can't convert.
        return base.ConvertTo(context, culture, value, destinationType);
    }

    public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
    {
        if (sourceType == typeof(string))
            return true;

        // Always call the base to see if it can perform the conversion.
        return base.CanConvertFrom(context, sourceType);
    }

    public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
    {
        // The text goes to StringConverter as is; it is not parsed into a Users list.
        return base.ConvertFrom(context, culture, value);
    }
}
