namespace Quasaren.Common.Base
{
    /// <summary>
    /// Method that handles an IP address event and has a parameter with IP address event arguments (<see cref="AddressIPEventArgs"/>).
    /// </summary>
    public delegate void AddressIPEventHandler(object sender, AddressIPEventArgs e);
}
