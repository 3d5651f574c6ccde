using System;
using System.Collections.Generic;
using System.Linq;

namespace BasicInterpolation
{
    /// <summary>
    /// Piecewise linear interpolation between neighbouring points. X must be strictly ascending,
    /// as the lookup assumes.
    /// </summary>
    internal sealed class LinearInterpolation : Interpolation
    {
        /// <summary>
        /// Property that represents whether X and Y values have been initialized
        /// </summary>
        bool baseset;

        /// <summary>
        /// Store the number of X values
        /// </summary>
        int len;


        List<double> lX;

        /// <summary>
        /// Initialize LinearInterpolation instance
        /// </summary>
        /// <param name="_x">X values</param>
        /// <param name="_y">Y values</param>
        public LinearInterpolation(double[] _x, double[] _y)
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
                double bound;
                try
                {
                    // This is the first X at or above p. When p is beyond the last X there is
                    // none, and the result is null.
                    bound = X.First(s => s >= p);
                }
                catch(InvalidOperationException)
                {
                    return null;
                }

                int i = lX.IndexOf(bound);

                if (i == -1)
                    return null;

                // check is p is equal to last value in X array
                if (i == len - 1 && X[i] == p)
                {
                    return Y[len - 1];
                }

                // When p is at or before the first X, the result is Y[0] rather than an
                // extrapolated value.
                if (i == 0)
                {
                    return Y[0];
                }

                // Linear interpolation
                double diff = X[i] - X[i - 1];
                // These are the weights of the two neighbours. For example, with X {0, 10}, Y {2,
                // 4} and p = 2.5, factor1 = 0.75 and factor2 = 0.25, giving 2.5.
                double factor1 = (X[i] - p) / diff;
                double factor2 = (p - X[i - 1]) / diff;
                return Y[i - 1] * factor1 + Y[i] * factor2;
            }

            return null;
        }
    }
}
