/*
 * Resamples a series of RapidObject weights onto a regular time grid by fitting a cubic spline
 * through the samples, using OLE Automation date values as the numeric axis for both the fit and
 * the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BasicInterpolation;
using WelmeNo.src.objects;

namespace WelmeNo.src.calcul
{
    public static class Reechantillonnage
    {
        public static List<RapidObject> GetRapidReechantillonnes(List<RapidObject> rapidsToInterpol, int pas, DateTime heuredebut,DateTime heurefin)
        {
            if (rapidsToInterpol.Count == 0)
                return rapidsToInterpol;

            // A zero step is replaced by one second, since the grid loop below would otherwise
            // never advance.
            pas = pas == 0 ? 1 : pas;
            // Every output sample gets the first input's Animal, so the input is meant to hold a
            // single animal.
            var animal = rapidsToInterpol.First().Animal;
            var x = rapidsToInterpol.Select(r => r.DateHeureReference.ToOADate()).ToArray();
            var y = rapidsToInterpol.Select(r => r.Poids).ToArray();          

            var heuresDouble = new List<double>();

            // Both ends are included: 10:00:00 to 10:00:10 with a step of 5 gives three grid
            // points.
            for (DateTime i = heuredebut; i <= heurefin; i = i.AddSeconds(pas))
                heuresDouble.Add(i.ToOADate());

            //Cubic spline interpolation
            CubicSplineInterpolation spline = new CubicSplineInterpolation(x, y);

            var rapidsInterpol = new List<RapidObject>();

            foreach (var z in heuresDouble)
            {
                double? value = spline.Interpolate(z);

                // Grid points for which the spline returns no value are dropped, so the result can
                // be shorter than the grid.
                if (value != null)
                {
                    rapidsInterpol.Add(new RapidObject(animal, DateTime.FromOADate(z), value.Value));
                }
            }
          
            return rapidsInterpol;
        }
    }

}
