/*
 * Fits a polynomial through sample points by building a Vandermonde matrix and solving it with
 * in-place Gaussian elimination, leaving the coefficients in the y list.
 */
using System;
using System.Collections.Generic;

namespace RoadDataModel.Common
{
  public static class PolynomialInterpolation
  {
    /// <summary>
    /// Solves in place: x is overwritten and y ends up holding the solution. Only the leading
    /// square block is used, sized by the smallest of the row count, column count and y count. Rows
    /// are never swapped, so x[i,i] must be nonzero when column i is reached.
    /// </summary>
    public static void SolveLinearEquationsSystem(double[,] x, IList<double> y)
    {
      int size = Math.Min(y.Count, Math.Min(x.GetLength(0), x.GetLength(1)));
      for (int i = 0; i < size; ++i)
      {
        int next = i + 1;
        for (int index1 = i; index1 < size; ++index1)
        {
          // Normalising a row divides only the columns to the right and y; the diagonal keeps its
          // old value but is treated as 1 from here on.
          if (x[index1, i] != 0.0)
          {
            for (int index2 = next; index2 < size; ++index2)
              x[index1, index2] /= x[index1, i];
            y[index1] /= x[index1, i];
          }
        }
        // Both rows are already normalised, so subtracting row i removes column i from each lower
        // row that had a nonzero entry there.
        for (int index1 = next; index1 < size; ++index1)
        {
          if (x[index1, i] != 0.0)
          {
            for (int index2 = next; index2 < size; ++index2)
              x[index1, index2] -= x[i, index2];
            y[index1] -= y[i];
          }
        }
      }
      // Back substitution over the unit upper triangle; the last row is already solved.
      for (int index1 = size - 2; index1 >= 0; --index1)
      {
        for (int index2 = size - 1; index2 >= index1 + 1; --index2)
          y[index1] -= x[index1, index2] * y[index2];
      }
    }

    /// <summary>
    /// Overwrites y with the coefficients, lowest power first. For example, x {0,1} and y {1,3}
    /// give the matrix [[1,0],[1,1]] and y {1,2}, meaning 1 + 2x. Entries beyond the shorter list
    /// are ignored, and Math.Pow(0,0) returns 1, so x = 0 is handled.
    /// </summary>
    public static void Interpolate(IList<double> x, IList<double> y)
    {
      int num = Math.Min(x.Count, y.Count);
      double[,] matrix = new double[num, num];
      for (int i = 0; i < num; ++i)
      {
        for (int j = 0; j < num; ++j)
          matrix[i, j] = Math.Pow(x[i], (double) j);
      }
      PolynomialInterpolation.SolveLinearEquationsSystem(matrix, y);
    }
  }
}
