/*
 * The handler receives the sender and the object by ref, so a handler can replace the object the
 * caller sees.
 */
namespace Quasaren.Common.Interfaces.Net
{
    public delegate void NewObject(object sender, ref object o);
}
