/*
 * Contract for mapping one position to an interpolated value, or none.
 */
using System;

namespace BasicInterpolation
{
    interface IInterpolate
    {
        Double? Interpolate(Double p);
    }
}
