/*
 * Event codes; the only code defined reports too little disk space.
 */
namespace VideoExportEngine.Enums
{
    public enum EventCode
    {
        NotEnoughSpaceOnHDD = 0,
    }
}
