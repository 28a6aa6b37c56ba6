namespace Quasaren.Devices.WELRINIX
{
    /// <summary>
    /// Marks the devices of this family; WelrinixDevice carries it and nothing reads a member of it.
    /// </summary>
    public interface IIndoorDevice
    {
    }
}
