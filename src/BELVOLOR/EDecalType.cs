/*
 * Decal shapes None, Round, Rect and Fan, with values 0 to 3.
 */
namespace BELVOLOR
{
    public enum EDecalType
    {
        None,
        Round,
        Rect,
        Fan,
    }
}
