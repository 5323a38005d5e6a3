/*
 * A mutable pair of double coordinates whose getters are readonly, so reading them never changes
 * the struct.
 */
namespace API_3_19_0_7.BasesDatos.ACV
{
    public struct Point
    {
        double x;
        double y;

        public Point(double x, double y)
        {
            this.x = x;
            this.y = y;
        }
        public double X { readonly get => x; set => x = value; }
        public double Y { readonly get => y; set => y = value; }
    }


}
