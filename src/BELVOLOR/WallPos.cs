/*
 * Integer X and Y pair, pooled and handed out by AdventureManager.
 */
namespace BELVOLOR
{
    public class WallPos
    {
        public int X;
        public int Y;
    }
}
