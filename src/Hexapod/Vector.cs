/*
 * A mutable three-component vector of doubles; Add shifts the stored components in place rather
 * than returning a new vector.
 */
namespace Hexapod
{
    class Vector
    {
        public double X;
        public double Y;
        public double Z;

        public Vector(double x, double y, double z)
        {
            this.X = x;
            this.Y = y;
            this.Z = z;
        }

        public void Add(double x, double y, double z)
        {
            this.X = this.X + x;
            this.Y = this.Y+y;
            this.Z=this.Z+z;
        }
    }
}
