using System.Collections.Generic;
using System.Linq;

namespace BasicInterpolation
{
    /// <summary>
    /// Array helpers used by the spline interpolation.
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// sort an array into a list
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="array"></param>
        /// <returns></returns>
        public static List<T> SortedList<T>(this T[] array)
        {
            // Sorts a copy, so the input keeps its order. This lets the caller compare the
            // original array against its sorted form.
            List<T> list = array.ToList();
            list.Sort();
            return list;
        }           

        /// <summary>
        /// Apply 'diff' operation to an array. Return an array that has only n-1 elements where n represents the original length
        /// of the array. This is equivalent to the MATLAB 'diff' function
        /// </summary>
        /// <param name="array"></param>
        /// <returns></returns>
        public static double[] Diff(this double[] array)
        {
            // The result is one element shorter than the input, e.g. {1, 4, 9} gives {3, 5}.
            int length = array.Length - 1;
            double[] res = new double[length];
            for (int i = 1; i <= length; i++)
            {
                res[i - 1] = array[i] - array[i - 1];
            }
            return res;
        }

        /// <summary>
        /// Scale operation can either multiply or divide one vector/array by another vector/array. It depends on 
        /// the 'mult' boolean flag. If no 'mult' flag is specified, multiply is the default operation. This method applies 
        /// to one dimension vectors.
        /// </summary>
        /// <param name="array"></param>
        /// <param name="scalor"></param>
        /// <param name="mult"></param>
        /// <returns></returns>
        public static double[] Scale(this double[] array, double[] scalor, bool mult = true)
        {
            // The length comes from array, so scalor must be at least as long.
            int length = array.Length;
            double[] res = new double[length];
            if (mult)
            {
                // multiplication
                for (int i = 0; i < length; i++)
                {
                    res[i] = array[i] * scalor[i];
                }
            }
            else // division
            {
                for (int i = 0; i < length; i++)
                {
                    if (scalor[i] != 0)
                    {
                        res[i] = array[i] / scalor[i];
                    }
                    else
                    {
                        // A zero divisor is replaced by 1e-5 and written back into scalor, so the
                        // caller's array changes too. For example, 2 / 0 becomes 2 / 1e-5 =
                        // 200000.
                        scalor[i] = 1.0e-5;
                        res[i] = array[i] / scalor[i];
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Create a square matrix where the diagonal elements are the elements of the specified array. Other elements are zero
        /// matrix dimensions {m*m} as argument needed.
        /// </summary>
        /// <param name="matrix"></param>
        /// <param name="diagVals">Diagonal values</param>
        /// <returns></returns>
        public static double[,] Diag(this double[,] matrix, double[] diagVals)
        {
            // Only the dimensions of matrix are used, not its contents. A non-square matrix gives
            // null, and diagVals needs at least row values.
            int row = matrix.GetLength(0);
            int col = matrix.GetLength(1);
            if (row == col)
            {
                double[,] res = new double[row, col];
                int n = 0;
                for (int i = 0; i < row; i++)
                {
                    for (int j = 0; j < col; j++)
                    {
                        if (i == j)
                        {
                            res[i, j] = diagVals[n];
                            n++;
                        }
                        else
                        {
                            res[i, j] = 0;
                        }
                    }
                }
                return res;
            }
            return null;
        }
    }
}
