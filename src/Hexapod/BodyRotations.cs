/*
 * Rotates a 3D point by whole-degree angles about the x, y and z axes. Rotate passes the point
 * through Xrotate, Yrotate and Zrotate in that order, each working on the previous result, so the
 * order matters because rotations about different axes do not commute. Each helper returns its
 * input array itself when its angle is zero, so zero angles leave the caller's own array as the
 * result.
 */
using System;

namespace Hexapod
{
	class BodyRotations
	{
		/// <summary>
		/// Rotation holds the x, y and z angles in degrees at indexes 0 to 2, and Coordinates must
		/// hold at least x, y and z.
		/// </summary>
		public static double[] Rotate(double[] Coordinates, Int32[] Rotation)
		{
			Int32 xrotation;
			Int32 yrotation;
			Int32 zrotation;
			// first rotate about the x axis
			double[] firstRotate;
			double[] secondRotate;
			double[] thirdRotate;
			xrotation=Rotation[0];
			yrotation=Rotation[1];
			zrotation=Rotation[2];
			firstRotate=Xrotate(Coordinates,xrotation);
			secondRotate=Yrotate(firstRotate,yrotation);
			thirdRotate=Zrotate(secondRotate,zrotation);
			return thirdRotate;

		}
		public static double[] Xrotate(double[] Coords,Int32 xrotation)
		{
			// if no rotation needed, return the same array
			if (xrotation==0)return Coords;
			double PosX;
			double PosY;
			double PosZ;
			double newY;
			double newZ;
			double angle;
			PosX=Coords[0];
			PosY=Coords[1];
			PosZ=Coords[2];
			// Degrees to radians; at 90 the point (0,1,0) becomes about (0,0,1).
			angle=xrotation*Math.PI/180.0;
			newY=PosY*Math.Cos(angle)-PosZ*Math.Sin(angle);
			newZ=PosZ*Math.Cos(angle)+PosY*Math.Sin(angle);
			double[] result;
			result=new double[3]{PosX,newY,newZ};
			return result;
		}
		public static double[] Yrotate(double[] Coords,Int32 yrotation)
		{
			// if no rotation needed, return the same array
			if (yrotation==0)return Coords;
			double PosX;
			double PosY;
			double PosZ;
			double newX;
			double newZ;
			double angle;
			PosX=Coords[0];
			PosY=Coords[1];
			PosZ=Coords[2];
			angle=(yrotation*Math.PI/180);
			// The sine signs are reversed from the x and z cases: at 90 degrees (1,0,0) becomes
			// about (0,0,-1).
			newX=PosX*Math.Cos(angle)+PosZ*Math.Sin(angle);
			newZ=PosZ*Math.Cos(angle)-PosX*Math.Sin(angle);
			double[] result;
			result=new double[3]{newX,PosY,newZ};
			return result;
		}

		public static double[] Zrotate(double[] Coords,Int32 zrotation)
		{
			// if no rotation needed, return the same array
			if (zrotation==0)return Coords;
			double PosX;
			double PosY;
			double PosZ;
			double newX;
			double newY;
			double angle;
			PosX=Coords[0];
			PosY=Coords[1];
			PosZ=Coords[2];
			angle=(zrotation*Math.PI/180);
			newX=PosX*Math.Cos(angle)-PosY*Math.Sin(angle);
			newY=PosY*Math.Cos(angle)+PosX*Math.Sin(angle);

			double[] result;
			result=new double[3]{newX,newY,PosZ};
			return result;
		}

	}
}
