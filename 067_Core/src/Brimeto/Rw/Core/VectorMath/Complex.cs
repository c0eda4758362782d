/*
 * Holds a mutable complex number as a reference type. It provides conjugate, magnitude, value
 * equality and implicit conversions to and from double.
 */
using System;
namespace Brimeto.Rw.Core.VectorMath
{
  public sealed class Complex : IEquatable<Complex>
  {
    /// <summary>
    /// The fields are writable through the public setters, so a change to a shared instance is seen
    /// by every holder.
    /// </summary>
    private double real;
    private double imaginary;

    public Complex(double real, double imaginary)
    {
      this.Real = real;
      this.Imaginary = imaginary;
    }

    public double Real
    {
      get
      {
        return this.real;
      }
      set
      {
        this.real = value;
      }
    }

    public double Imaginary
    {
      get
      {
        return this.imaginary;
      }
      set
      {
        this.imaginary = value;
      }
    }

    public static Complex Conjugate(Complex value)
    {
      return new Complex(value.Real, -value.Imaginary);
    }

    public static double Abs(Complex value)
    {
      // Magnitude is sqrt(re² + im²). For example, 3+4i gives 5.
      return Math.Sqrt(value.Real * value.Real + value.Imaginary * value.Imaginary);
    }

    /// <summary>
    /// Compares real and imaginary parts; a null argument is not equal.
    /// </summary>
    public bool Equals(Complex other)
    {
      if (object.ReferenceEquals(other, null))
      {
        return false;
      }
      // double.Equals treats NaN parts as equal.
      return this.Real.Equals(other.Real) && this.Imaginary.Equals(other.Imaginary);
    }

    public static implicit operator double(Complex c)
    {
      // Converting to double keeps only the magnitude: −3 becomes Complex(−3, 0) and converts back
      // to 3.
      return Complex.Abs(c);
    }

    public static implicit operator Complex(double d)
    {
      return new Complex(d, 0.0);
    }
  }
}
