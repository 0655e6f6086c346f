/*
 * Holds a mutable pair of integers, x and y, set by the constructor.
 */
namespace Miscs
{
    public class Cordinate
    {
        public int x;
        public int y;

        public Cordinate(int x, int y)
        {
            this.x = x;
            this.y = y;
        }
    }
}
