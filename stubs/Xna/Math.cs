// Stand-in for XNA Framework 3.1's math types, handed on to System.Numerics, which shares their
// conventions (row vectors, right-handed). Only the members that TIE Formation calls.

using Numerics = System.Numerics;

namespace Microsoft.Xna.Framework
{
    /// <summary>
    ///  4x4 transformation matrix
    /// </summary>
    public struct Matrix
    {
        // the matrix
        internal Numerics.Matrix4x4 Value;

        // create from a System.Numerics matrix
        internal Matrix(Numerics.Matrix4x4 value)
        {
            Value = value;
        }

        public static Matrix CreatePerspectiveFieldOfView(float fieldOfView, float aspectRatio, float nearPlaneDistance, float farPlaneDistance)
        {
            return new Matrix(Numerics.Matrix4x4.CreatePerspectiveFieldOfView(fieldOfView, aspectRatio, nearPlaneDistance, farPlaneDistance));
        }

        public static Matrix CreateLookAt(Vector3 cameraPosition, Vector3 cameraTarget, Vector3 cameraUpVector)
        {
            return new Matrix(Numerics.Matrix4x4.CreateLookAt(cameraPosition.Value, cameraTarget.Value, cameraUpVector.Value));
        }

        public static Matrix CreateScale(float scale)
        {
            return new Matrix(Numerics.Matrix4x4.CreateScale(scale));
        }

        public static Matrix CreateRotationY(float radians)
        {
            return new Matrix(Numerics.Matrix4x4.CreateRotationY(radians));
        }

        public static Matrix CreateRotationZ(float radians)
        {
            return new Matrix(Numerics.Matrix4x4.CreateRotationZ(radians));
        }

        public static Matrix CreateTranslation(float x, float y, float z)
        {
            return new Matrix(Numerics.Matrix4x4.CreateTranslation(x, y, z));
        }

        public static Matrix operator *(Matrix matrix1, Matrix matrix2)
        {
            return new Matrix(matrix1.Value * matrix2.Value);
        }
    }

    /// <summary>
    ///  3D vector
    /// </summary>
    public struct Vector3
    {
        public float X;
        public float Y;
        public float Z;

        public Vector3(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>
        ///  (0, 1, 0)
        /// </summary>
        public static Vector3 Up
        {
            get { return new Vector3(0, 1, 0); }
        }

        // as a System.Numerics vector
        internal Numerics.Vector3 Value
        {
            get { return new Numerics.Vector3(X, Y, Z); }
        }
    }

    /// <summary>
    ///  2D vector
    /// </summary>
    public struct Vector2
    {
        public float X;
        public float Y;

        public Vector2(float x, float y)
        {
            X = x;
            Y = y;
        }
    }

    /// <summary>
    ///  Math helpers
    /// </summary>
    public static class MathHelper
    {
        public const float Pi = (float)System.Math.PI;

        public static float ToRadians(float degrees)
        {
            return (float)(degrees * System.Math.PI / 180.0);
        }
    }

    /// <summary>
    ///  Player of a game pad
    /// </summary>
    public enum PlayerIndex
    {
        One
    }
}
