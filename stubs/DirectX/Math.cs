// Stand-in for the math types of Managed DirectX 1.1 (Microsoft.DirectX), which is Windows-only and
// not served here. Only the members the program calls; the math is real, in Direct3D's
// conventions (row vectors, left-handed, scale x rotation x translation), handed on to
// System.Numerics where that does the same work.
using System;
using Num = System.Numerics;

namespace Microsoft.DirectX
{
    /// <summary>
    /// Thrown by Direct3D calls that fail.
    /// </summary>
    public class DirectXException : Exception
    {
    }

    public struct Vector3
    {
        public float X;
        public float Y;
        public float Z;

        public Vector3(float valueX, float valueY, float valueZ)
        {
            X = valueX;
            Y = valueY;
            Z = valueZ;
        }

        public static Vector3 Empty
        {
            get { return new Vector3(); }
        }

        public float Length()
        {
            return (float)Math.Sqrt(LengthSq());
        }

        public float LengthSq()
        {
            return X * X + Y * Y + Z * Z;
        }

        public void Subtract(Vector3 source)
        {
            this = this - source;
        }

        public void Multiply(float s)
        {
            X *= s;
            Y *= s;
            Z *= s;
        }

        public void Normalize()
        {
            float length = Length();
            if (length != 0.0f)
            {
                Multiply(1.0f / length);
            }
        }

        /// <summary>
        /// Transforms (X, Y, Z, 1) as a row vector by the matrix.
        /// </summary>
        public static Vector4 Transform(Vector3 source, Matrix sourceMatrix)
        {
            Num.Vector4 result = Num.Vector4.Transform(source.ToNumerics(), sourceMatrix.ToNumerics());
            return new Vector4(result.X, result.Y, result.Z, result.W);
        }

        public static Vector3 operator -(Vector3 left, Vector3 right)
        {
            return new Vector3(left.X - right.X, left.Y - right.Y, left.Z - right.Z);
        }

        internal Num.Vector3 ToNumerics()
        {
            return new Num.Vector3(X, Y, Z);
        }
    }

    public struct Vector4
    {
        public float X;
        public float Y;
        public float Z;
        public float W;

        public Vector4(float valueX, float valueY, float valueZ, float valueW)
        {
            X = valueX;
            Y = valueY;
            Z = valueZ;
            W = valueW;
        }
    }

    public struct Quaternion
    {
        public float X;
        public float Y;
        public float Z;
        public float W;

        public static Quaternion Identity
        {
            get
            {
                Quaternion identity = new Quaternion();
                identity.W = 1.0f;
                return identity;
            }
        }

        internal Num.Quaternion ToNumerics()
        {
            return new Num.Quaternion(X, Y, Z, W);
        }
    }

    /// <summary>
    /// 4x4 matrix that transforms row vectors: a point is multiplied on the left, so the
    /// translation sits in M41..M43.
    /// </summary>
    public struct Matrix
    {
        public float M11, M12, M13, M14;
        public float M21, M22, M23, M24;
        public float M31, M32, M33, M34;
        public float M41, M42, M43, M44;

        public static Matrix Identity
        {
            get { return FromNumerics(Num.Matrix4x4.Identity); }
        }

        /// <summary>
        /// Sets this matrix to Msc^-1 * Msr^-1 * Ms * Msr * Msc * Mrc^-1 * Mr * Mrc * Mt: scaling
        /// about scalingCenter along the axes turned by scalingRotation, then rotation about
        /// rotationCenter, then translation.
        /// </summary>
        public void Transform(Vector3 scalingCenter, Quaternion scalingRotation, Vector3 scalingFactor,
            Vector3 rotationCenter, Quaternion rotation, Vector3 translation)
        {
            Num.Matrix4x4 scalingAxes = Num.Matrix4x4.CreateFromQuaternion(scalingRotation.ToNumerics());
            Num.Matrix4x4 result =
                Num.Matrix4x4.CreateTranslation(-scalingCenter.ToNumerics()) *
                Num.Matrix4x4.Transpose(scalingAxes) *
                Num.Matrix4x4.CreateScale(scalingFactor.ToNumerics()) *
                scalingAxes *
                Num.Matrix4x4.CreateTranslation(scalingCenter.ToNumerics()) *
                Num.Matrix4x4.CreateTranslation(-rotationCenter.ToNumerics()) *
                Num.Matrix4x4.CreateFromQuaternion(rotation.ToNumerics()) *
                Num.Matrix4x4.CreateTranslation(rotationCenter.ToNumerics()) *
                Num.Matrix4x4.CreateTranslation(translation.ToNumerics());
            this = FromNumerics(result);
        }

        /// <summary>
        /// Left-handed view matrix looking from cameraPosition at cameraTarget.
        /// </summary>
        public static Matrix LookAtLH(Vector3 cameraPosition, Vector3 cameraTarget, Vector3 cameraUpVector)
        {
            Num.Vector3 eye = cameraPosition.ToNumerics();
            Num.Vector3 zAxis = Num.Vector3.Normalize(cameraTarget.ToNumerics() - eye);
            Num.Vector3 xAxis = Num.Vector3.Normalize(Num.Vector3.Cross(cameraUpVector.ToNumerics(), zAxis));
            Num.Vector3 yAxis = Num.Vector3.Cross(zAxis, xAxis);

            return FromNumerics(new Num.Matrix4x4(
                xAxis.X, yAxis.X, zAxis.X, 0.0f,
                xAxis.Y, yAxis.Y, zAxis.Y, 0.0f,
                xAxis.Z, yAxis.Z, zAxis.Z, 0.0f,
                -Num.Vector3.Dot(xAxis, eye), -Num.Vector3.Dot(yAxis, eye), -Num.Vector3.Dot(zAxis, eye), 1.0f));
        }

        /// <summary>
        /// Left-handed perspective projection; depth maps znearPlane..zfarPlane to 0..1.
        /// </summary>
        public static Matrix PerspectiveFovLH(float fieldOfViewY, float aspectRatio, float znearPlane, float zfarPlane)
        {
            float yScale = 1.0f / (float)Math.Tan(fieldOfViewY / 2.0f);
            float xScale = yScale / aspectRatio;
            float depth = zfarPlane / (zfarPlane - znearPlane);

            return FromNumerics(new Num.Matrix4x4(
                xScale, 0.0f, 0.0f, 0.0f,
                0.0f, yScale, 0.0f, 0.0f,
                0.0f, 0.0f, depth, 1.0f,
                0.0f, 0.0f, -znearPlane * depth, 0.0f));
        }

        /// <summary>
        /// Roll about Z, then pitch about X, then yaw about Y.
        /// </summary>
        public static Matrix RotationYawPitchRoll(float yaw, float pitch, float roll)
        {
            return FromNumerics(Num.Matrix4x4.CreateFromYawPitchRoll(yaw, pitch, roll));
        }

        public static Matrix RotationAxis(Vector3 axisRotation, float angle)
        {
            return FromNumerics(Num.Matrix4x4.CreateFromAxisAngle(
                Num.Vector3.Normalize(axisRotation.ToNumerics()), angle));
        }

        public static bool operator ==(Matrix left, Matrix right)
        {
            return left.ToNumerics() == right.ToNumerics();
        }

        public static bool operator !=(Matrix left, Matrix right)
        {
            return !(left == right);
        }

        public override bool Equals(object compare)
        {
            return compare is Matrix && this == (Matrix)compare;
        }

        public override int GetHashCode()
        {
            return ToNumerics().GetHashCode();
        }

        internal Num.Matrix4x4 ToNumerics()
        {
            return new Num.Matrix4x4(M11, M12, M13, M14, M21, M22, M23, M24,
                M31, M32, M33, M34, M41, M42, M43, M44);
        }

        internal static Matrix FromNumerics(Num.Matrix4x4 source)
        {
            Matrix result;
            result.M11 = source.M11; result.M12 = source.M12; result.M13 = source.M13; result.M14 = source.M14;
            result.M21 = source.M21; result.M22 = source.M22; result.M23 = source.M23; result.M24 = source.M24;
            result.M31 = source.M31; result.M32 = source.M32; result.M33 = source.M33; result.M34 = source.M34;
            result.M41 = source.M41; result.M42 = source.M42; result.M43 = source.M43; result.M44 = source.M44;
            return result;
        }
    }
}
