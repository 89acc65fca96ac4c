/*
 * Grid cell kinds: wall and black fog are negative, empty is 0, and content cells run from 1 to
 * 11.
 */
namespace BELVOLOR
{
    public enum CellType
    {
        WALL = -2,
        BLACK_FOG = -1,
        EMPTY = 0,
        ENTRY = 1,
        EXIT = 2,
        STORE = 3,
        SPECIALITY = 4,
        GOLD_CHEST = 5,
        SIL_CHEST = 6,
        OTHER_HERO = 7,
        MIRROR_HERO = 8,
        SWORD = 9,
        THRONE = 10,
        COW = 11
    }
}
