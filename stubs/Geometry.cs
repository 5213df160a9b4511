/*
 * Stand-in for the host (AutoCAD): the geometry types that the parts call, with plain working
 * arithmetic. Written from the parts' calls, not from the maker's code.
 */
using System;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>
    /// Gives points, a vector, an affine 4 x 4 matrix and a point list with plain arithmetic:
    /// TransformBy multiplies the point, taken as (X, Y, Z, 1), by the first three rows of the
    /// matrix, and Inverse solves for the matrix that undoes it, throwing when a pivot is near
    /// zero.
    /// </summary>
    public struct Point2d
    {
        public Point2d(double x, double y) { X = x; Y = y; }
        public double X { get; }
        public double Y { get; }
    }

    public struct Point3d
    {
        public Point3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public double this[int i] { get { return i == 0 ? X : i == 1 ? Y : Z; } }

        public Point3d TransformBy(Matrix3d m)
        {
            double[] p = { X, Y, Z, 1 }, r = new double[3];
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 4; j++)
                    r[i] += m[i, j] * p[j];
            return new Point3d(r[0], r[1], r[2]);
        }
    }

    public struct Vector3d
    {
        public Vector3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public static Vector3d ZAxis { get { return new Vector3d(0, 0, 1); } }
    }

    /// <summary>A 4 x 4 affine transform, rows by columns.</summary>
    public struct Matrix3d
    {
        private double[] m;

        internal Matrix3d(double[] values) { m = values; }
        public double this[int row, int column] { get { return m[row * 4 + column]; } }

        /// <summary>Scales uniformly about the origin, rotates about Z, then moves to the position.</summary>
        internal static Matrix3d ScaleRotateMove(double scale, double rotation, Point3d position)
        {
            double c = Math.Cos(rotation) * scale, s = Math.Sin(rotation) * scale;
            return new Matrix3d(new[] { c, -s, 0, position.X, s, c, 0, position.Y, 0, 0, scale, position.Z, 0, 0, 0, 1 });
        }

        public Matrix3d Inverse()
        {
            // Gauss-Jordan elimination with partial pivoting on [m | I].
            double[,] a = new double[4, 8];
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++) a[i, j] = m[i * 4 + j];
                a[i, 4 + i] = 1;
            }
            for (int col = 0; col < 4; col++)
            {
                int pivot = col;
                for (int r = col + 1; r < 4; r++)
                    if (Math.Abs(a[r, col]) > Math.Abs(a[pivot, col])) pivot = r;
                if (Math.Abs(a[pivot, col]) < 1e-300) throw new InvalidOperationException("Matrix is singular.");
                for (int j = 0; j < 8; j++) { double t = a[col, j]; a[col, j] = a[pivot, j]; a[pivot, j] = t; }
                double d = a[col, col];
                for (int j = 0; j < 8; j++) a[col, j] /= d;
                for (int r = 0; r < 4; r++)
                {
                    if (r == col) continue;
                    double f = a[r, col];
                    for (int j = 0; j < 8; j++) a[r, j] -= f * a[col, j];
                }
            }
            double[] inv = new double[16];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++) inv[i * 4 + j] = a[i, 4 + j];
            return new Matrix3d(inv);
        }
    }

    public class Point2dCollection : List<Point2d>
    {
        public Point2dCollection(int capacity) : base(capacity) { }
    }
}
