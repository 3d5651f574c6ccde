using System;

namespace TridiagonalMatrix
{
    /// <summary>
    /// Thomas algorithm, which solves A x = d for a tridiagonal A in linear time.
    /// </summary>
    public sealed class Tridiagonal
    {
        public double[] Solve(double[,] matrix, double[] d)
        {
            int row = matrix.GetLength(0);
            int col = matrix.GetLength(1);
            int d_Length = d.Length;
            // If the matrix is not square or d has a different length, the result is null.
            if (row == col && row == d_Length)
            {
                // l holds the diagonal, q the super-diagonal and u the sub-diagonal; entries
                // outside these three bands are ignored. u[0] and q[row - 1] stay zero.
                double[] l = new double[row];
                double[] u = new double[row];
                double[] q = new double[row];
                // Decompose the tridiagonal-matrix into vectors l, q and u
                for (int i = 0; i < row; i++)
                {
                    for (int j = 0; j < col; j++)
                    {
                        if (i == j)
                        {
                            l[i] = matrix[i, j];

                        }
                        else if (i == j - 1)
                        {
                            q[i] = matrix[i, j];
                        }
                        else if (i == j + 1)
                        {
                            u[i] = matrix[i, j];
                        }
                    }
                }

                try
                {
                    // An empty system, as a two-point spline gives, has nothing to solve.
                    if (d_Length == 0)
                        return d;
                    // Forward sweep for the modified coeff.
                    q[0] = q[0] / l[0];
                    // d is modified in place, and the returned array is d itself.
                    d[0] = d[0] / l[0];
                    for (int i = 1; i < d_Length - 1; i++)
                    {
                        // A zero pivot yields Infinity or NaN rather than an exception, because
                        // floating-point division does not throw.
                        q[i] = q[i] / (l[i] - u[i] * q[i - 1]);
                        d[i] = (d[i] - u[i] * d[i - 1]) / (l[i] - u[i] * q[i - 1]);
                    }
                    // This line reads index d_Length - 2; a single row is already solved above.
                    if (d_Length > 1)
                        d[d_Length - 1] = (d[d_Length - 1] - u[d_Length - 1] * d[d_Length - 2]) / (l[d_Length - 1] - u[d_Length - 1] * q[d_Length - 2]);

                    // Back substitution to recover the solution
                    for (int i = d_Length - 1; i-- > 0;)
                    {
                        // The loop condition i-- > 0 visits i from d_Length - 2 down to 0.
                        d[i] = d[i] - q[i] * d[i + 1];
                    }
                    return d;
                }
                catch (DivideByZeroException)
                {
                    return null;
                }
            }
            return null;
        }
    }
}
