/*
 * Evaluates a natural cubic spline through the points held by the base class, rebuilding every
 * coefficient on each call. The constructor keeps a list copy of X only when the base accepted the
 * points. Interpolate derives interval widths and slopes, solves a tridiagonal system through
 * Tridiagonal.Solve for the interior quadratic coefficients, then evaluates the interval whose
 * right end is the first X at or above p. Inputs at or below the first X return Y[0]; inputs above
 * the last X return null.
 */
using System;
using System.Linq;

namespace BasicInterpolation
{
    internal sealed class CubicSplineInterpolation : Interpolation
    {
        /// <summary>
        /// Property that represents whether X and Y values have been initialized
        /// </summary>
        bool baseset;

        /// <summary>
        /// Store the number of X values
        /// </summary>
        int len;

        /// <summary>
        /// Searched by IndexOf to turn a bound back into its index; X values are distinct, so the
        /// match is unique.
        /// </summary>
        System.Collections.Generic.List<double> lX;

        /// <summary>
        /// Initialize CubicSplineInterpolation instance
        /// </summary>
        /// <param name="_x">X values</param>
        /// <param name="_y">Y values</param>
        public CubicSplineInterpolation(double[] _x, double[] _y)
            : base(_x, _y, true)
        {
            // X stays null when the base constructor rejects the points, and the instance is
            // then left unset.
            len = X?.Length ?? 0;
            if (len > 1)
            {
                baseset = true;
                lX = X.ToList();
            }
        }

        public override double? Interpolate(double p)
        {
            if (baseset)
            {
                // n counts intervals: 4 points give n = 3 and a 2 by 2 system, while 2 points give
                // an empty system.
                int n = len - 1;

                double[] delta = Extensions.Diff(X);

                double[] deltaY = Extensions.Diff(Y);
                double[] scaleDeltaY = deltaY.Scale(delta, false);

                // 3.0 array creation....
                double[] tempArray = Enumerable.Repeat(3.0, scaleDeltaY.Length).ToArray();

                // Right-hand side 3*(slope[i+1]-slope[i]), of length n-1: slopes 1, 3, 2 give 6
                // and -3.
                double[] mtemp = Extensions.Diff(scaleDeltaY).Scale(tempArray);

                double[,] aMatrix = new double[n - 1, n - 1];

                double[] diagM = new double[n - 1];

                for (int i = 1; i < n; i++)
                {
                    diagM[i - 1] = 2 * (delta[i - 1] + delta[i]);
                }

                aMatrix = aMatrix.Diag(diagM);

                // aMatrix should be != null
                if (aMatrix != null)
                {
                    for (int i = 0; i < n - 2; i++)
                    {
                        aMatrix[i, i + 1] = delta[i + 1];
                        aMatrix[i + 1, i] = delta[i + 1];
                    }

                    double[] m;

                    // One coefficient per knot; the two ends stay 0 as the natural boundary, and
                    // only interior entries come from the solve.
                    m = Enumerable.Repeat(0.0, n + 1).ToArray();

                    TridiagonalMatrix.Tridiagonal tmd = new TridiagonalMatrix.Tridiagonal();

                    double[] res = tmd.Solve(aMatrix, mtemp);
                    for (int i = 1; i < n; i++)
                    {
                        m[i] = res[i - 1];
                    }

                    double[] t = new double[n];
                    double[] h = new double[n];
                    for (int i = 0; i < n; i++)
                    {
                        t[i] = scaleDeltaY[i] - ((delta[i] * (m[i + 1] + 2.0 * m[i])) / 3.0);
                        h[i] = (m[i + 1] - m[i]) / (3.0 * delta[i]);
                    }

                    double bound;

                    try
                    {
                        bound = X.First(s => s >= p);
                    }
                    catch
                    {
                        return null;
                    }
                    
                    int i2 = lX.IndexOf(bound);

                    if (i2 == -1)
                        return null;

                    // check is p is equal to last value in X array
                    if (i2 == len - 1 && X[i2] == p)
                    {
                        return Y[len - 1];
                    }

                    if (i2 == 0)
                    {
                        return Y[0];
                    }

                    i2 = lX.IndexOf(bound) - 1;
                    bound = p - X[i2];
                    // Horner form on the offset from the left knot: for X = {0,1,2} and p = 1.5,
                    // i2 is 1 and the offset is 0.5.
                    return Y[i2] + bound * (t[i2] + bound * (m[i2] + bound * h[i2]));
                }
            }

            return null;
        }
    }
}
