using System;
using System.Collections.Generic;
using System.Linq;

namespace BasicInterpolation
{
    /// <summary>
    /// Holds the sample points. X and Y stay null whenever the constructor checks fail.
    /// </summary>
    abstract class Interpolation : IInterpolate
    {
        /// <summary>
        /// X values property
        /// </summary>
        double[] x;

        /// <summary>
        /// Y values property
        /// </summary>
        double[] y;

        public double[] X
        {
            get { return x; }
        }

        public double[] Y
        {
            get { return y; }
        }

        /// <summary>
        /// Interpolation's constructor to initialize both X and Y values.
        /// </summary>
        /// <param name="_x">X values</param>
        /// <param name="_y">Y values</param>
        public Interpolation(double[] _x, double[] _y)
        {
            // Points are accepted only with matching lengths, at least two points and no repeated
            // X; the order of X is not checked here.
            int n = _x.Length;
            if (n == _y.Length && n > 1) // both X and Y should have the same length and contain at least 2 values
            {
                // Distinct uses exact double equality, so 1.0 and 1.0000001 count as different
                // values.
                if (_x.Distinct().Count() == n) // X values cant be duplicated
                {
                    x = _x;
                    y = _y;
                }
            }
        }

        /// <summary>
        /// Interpolation's constructor to initialize both X and Y values.
        /// </summary>
        /// <param name="_x">X values</param>
        /// <param name="_y">Y values</param>
        /// <param name="checkSorted">Should X values be checked against being sorted? Yes is default value from constructors.</param>
        public Interpolation(double[] _x, double[] _y, bool checkSorted = true)
        {
            // A two-argument call binds to the constructor above, because C# prefers the overload
            // without omitted optional parameters. This one is reached only when checkSorted is
            // passed explicitly.
            int n = _x.Length;
            if (checkSorted) // X values should be given sorted
            {
                if (n == _y.Length && n > 1) // both X and Y should have the same length and contain at least 2 values
                {
                    if (_x.Distinct().Count() == n) // X values cant be duplicated
                    {
                        // Combined with the Distinct test, this means X must be strictly
                        // ascending; descending input is rejected.
                        if (_x.SortedList().SequenceEqual(_x.ToList()))  // X must be sorted according to method conditions
                        {
                            this.x = _x;
                            this.y = _y;
                        }
                    }
                }
            }
            else // X values should not be checked against being sorted
            {
                if (n == _y.Length && n > 1) // both X and Y should have the same length and contain at least 2 values
                {
                    if (_x.Distinct().Count() == n) // X values cant be duplicated
                    {
                        this.x = _x;
                        this.y = _y;
                    }
                }
            }
        }

        public abstract double? Interpolate(double p);
    }
}
