/*
 * Two kinds of POS text, Standard and ANPR, with fixed values 0 and 1.
 */
namespace Quasaren.Pos
{
    public enum PosTextType
    {
        Standard = 0,ANPR =1
    }
}
