/*
 * Lists five cursor positions: In, Right, Bottom, RightBottom and Null.
 */
namespace Quasaren.Map.Maps.Elements
{
    public enum CurrsorPosition { In, Right, Bottom, RightBottom, Null }
}
