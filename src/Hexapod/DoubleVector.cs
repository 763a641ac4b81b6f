/*
 * Three-component double vector used for leg coordinates. The Add overloads and Rotate never
 * change the instance but return a new vector. The To methods convert the values to integer
 * vectors or arrays for the servo pipeline.
 */
using System;

namespace Hexapod
{
    internal class DoubleVector
    {
        public double X;
        public double Y;
        public double Z;

        public DoubleVector(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>
        /// Component-wise sum that leaves this vector unchanged; for example (1, 2, 3) plus (0.5,
        /// 0, -1) gives (1.5, 2, 2).
        /// </summary>
        public DoubleVector Add(DoubleVector toAdd)
        {
            DoubleVector Result = new DoubleVector(0,0,0);
            Result.X = X + toAdd.X;
            Result.Y = Y + toAdd.Y;
            Result.Z = Z + toAdd.Z;
            return Result;
        }

        public DoubleVector Add(IntVector toAdd)
        {
            DoubleVector Result = new DoubleVector(0, 0, 0);
            Result.X = X + toAdd.X;
            Result.Y = Y + toAdd.Y;
            Result.Z = Z + toAdd.Z;
            return Result;
        }

        public DoubleVector Add(int x, int y, int z)
        {
            DoubleVector Result = new DoubleVector(0, 0, 0);
            Result.X = X + x;
            Result.Y = Y + y;
            Result.Z = Z + z;
            return Result;
        }

        public DoubleVector Add(double x, double y, double z)
        {
            DoubleVector Result = new DoubleVector(0, 0, 0);
            Result.X = X + x;
            Result.Y = Y + y;
            Result.Z = Z + z;
            return Result;
        }

        /// <summary>
        /// Rotation holds angles in degrees about X, Y and Z. They are turned into radians and
        /// applied as the product Rz·Ry·Rx, so the X rotation acts first and Z last. Example: (1,
        /// 0, 0) with rotation (0, 0, 90) gives about (0, 1, 0).
        /// </summary>
        public DoubleVector Rotate(IntVector Rotation)
        {
            DoubleVector angles = new DoubleVector(0, 0, 0);
            DoubleVector result = new DoubleVector(0, 0, 0);
            angles.X = Rotation.X * 2 * Math.PI / 360;
            angles.Y = Rotation.Y * 2 * Math.PI / 360;
            angles.Z = Rotation.Z * 2 * Math.PI / 360;
            double cosa = Math.Cos(angles.X);
            double sina = Math.Sin(angles.X);
            double cosb = Math.Cos(angles.Y);
            double sinb = Math.Sin(angles.Y);
            double cosc = Math.Cos(angles.Z);
            double sinc = Math.Sin(angles.Z);
            result.X = cosc * cosb * X + (cosc * sinb * sina - sinc * cosa) * Y + (cosc * sinb * cosa + sinc * sina) * Z;
            result.Y = sinc * cosb * X + (sinc * sinb * sina + cosc * cosa) * Y + (sinc * sinb * cosa - cosc * sina) * Z;
            // This equals -sinb·X + cosb·sina·Y + cosb·cosa·Z, the third row of that rotation
            // matrix.
            result.Z = -(sinb * X - (cosb * sina * Y) - (cosb * cosa * Z));
            return result;
        }
        public IntVector ToIntVector()
        {
            // Convert.ToInt16 rounds to the nearest integer with halves going to even (2.5 gives
            // 2, 3.5 gives 4), and throws OverflowException outside the Int16 range.
            int x = Convert.ToInt16(X);
            int y = Convert.ToInt16(Y);
            int z = Convert.ToInt16(Z);
            IntVector vector = new IntVector(x, y, z);
            return vector;
        }

        public double[] ToDouble()
        {
            double[] vector = new double[3] { X, Y, Z };
            return vector;
        }

        public int[] ToInt()
        {
            int[] vector = new int[3] { Convert.ToInt16(X), Convert.ToInt16(Y), Convert.ToInt16(Z)};
            return vector;
        }
    }
}
