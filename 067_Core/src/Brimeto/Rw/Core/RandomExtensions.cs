/*
 * Extends Random with normal samples, uniform doubles in a chosen range and an in-place list
 * shuffle.
 */
using System;
using System.Collections.Generic;
namespace Brimeto.Rw.Core
{
  public static class RandomExtensions
  {
    public static double NextGaussian(this Random rnd)
    {
      double u1 = rnd.NextDouble();
      double u2 = rnd.NextDouble();
      // Box–Muller transform: two uniform draws give one standard normal value with mean 0 and
      // variance 1.
      return Math.Sqrt(-2.0 * Math.Log(u1)) * Math.Sin(2.0 * Math.PI * u2);
    }

    public static double NextGaussian(this Random rnd, double µ, double sigma)
    {
      return µ + sigma * rnd.NextGaussian();
    }

    public static double NextDouble(this Random rnd, double from, double to)
    {
      // Maps [0,1) linearly onto [from,to). For example, from 2 to 5 with a draw of 0.5 gives 3.5.
      return (to - from) * rnd.NextDouble() + from;
    }

    public static void Shuffle<T>(this Random rnd, IList<T> list)
    {
      if (list == null)
        throw new ArgumentNullException("list");
      // Fisher–Yates shuffle from the end. Lists with 0 or 1 items are left unchanged.
      for (int index = list.Count - 1; index > 0; --index)
      {
        int swapIndex = rnd.Next(index + 1);
        T obj = list[swapIndex];
        list[swapIndex] = list[index];
        list[index] = obj;
      }
    }
  }
}
