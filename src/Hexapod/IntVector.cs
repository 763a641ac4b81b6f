using System;

namespace Hexapod
{
    class IntVector
    {
        public int X;
        public int Y;
        public int Z;

        public IntVector(int x, int y, int z)
        {
            this.X = x;
            this.Y = y;
            this.Z = z;
        }
        public DoubleVector Add(DoubleVector toAdd)
        {
            DoubleVector thatvector = new DoubleVector(0, 0, 0);

            thatvector.X = this.X + toAdd.X;
            thatvector.Y = this.Y + toAdd.Y;
            thatvector.Z = this.Z + toAdd.Z;

            return thatvector;
        }
        /// <summary>
        /// Body uses this overload to add the four-leg step shape to the leg shift; for example,
        /// (0,0,5) plus (7,0,0) gives (7,0,5).
        /// </summary>
        public IntVector Add(IntVector toAdd)
        {
            IntVector thatvector = new IntVector(0, 0, 0);

            thatvector.X = this.X + toAdd.X;
            thatvector.Y = this.Y + toAdd.Y;
            thatvector.Z = this.Z + toAdd.Z;

            return thatvector;
        }
        public IntVector Add(int x, int y, int z)
        {
            IntVector thatvector = new IntVector(0, 0, 0);
            thatvector.X = this.X + x;
            thatvector.Y = this.Y + y;
            thatvector.Z = this.Z + z;

            return thatvector;
        }
        public DoubleVector Add(double x, double y, double z)
        {
            DoubleVector thatvector = new DoubleVector(0, 0, 0);  
            thatvector.X = this.X + x;
            thatvector.Y = this.Y + y;
            thatvector.Z = this.Z + z;

            return thatvector;
        }

        public DoubleVector ToDoubleVector()
        {
            Double x = Convert.ToDouble(X);
            Double y = Convert.ToDouble(Y);
            Double z = Convert.ToDouble(Z);

            DoubleVector thevector = new DoubleVector(x, y, z);

            return thevector;
        }
        public int[] ToInt()
        {
            int[] result = new int[3]{X,Y,Z};
            return result;
        }
        public Double[] ToDouble()
        {
            Double[] result = new Double[3] { Convert.ToDouble(X), Convert.ToDouble(Y), Convert.ToDouble(Z) };
            return result;
        }
    }
}
