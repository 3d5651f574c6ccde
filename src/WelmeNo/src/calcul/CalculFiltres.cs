/*
 * Transforms a list of RapidObject samples through their Poids values: a centred moving average,
 * subtraction of a forward-window minimum, division by the maximum, and a threshold that marks
 * each sample. The first three methods overwrite Poids in place and return nothing, so a caller
 * that still needs the raw weights must copy the samples first, for example through Clone. Window
 * lengths are divided by pasDeTemps so that they become counts of list positions. Seuil reads
 * whatever weights the earlier steps left and keys its result by DateHeureDephasage.
 */
using WelmeNo.src.objects;
using System;
using System.Collections.Generic;
using System.Linq;

namespace WelmeNo.src.calcul
{
    public static class CalculFiltres
    {
        public static void FiltreHauteFrequence(List<RapidObject> rapids, double paramX, int pasDeTemps)
        {
            if (pasDeTemps == 0)
                pasDeTemps = 1;
            // Half the width, rounded down and divided by the step, gives the radius: paramX 3
            // with pasDeTemps 1 gives radius 1, so each average covers up to three samples, i-1, i
            // and i+1.
            paramX = Math.Floor(paramX / 2);
            paramX /= pasDeTemps;
            List<double> interne = new List<double>();
            List<double> filtres = new List<double>();
            // Averages are collected in a separate list and written back only after this loop, so
            // every average reads unsmoothed neighbours rather than ones already replaced.
            for (int i = 0; i < rapids.Count; i++)
            {
                interne.Add(rapids[i].Poids);
                for (int j = 0; j < paramX; j++)
                {
                    int k = i - j - 1;
                    int l = i + j + 1;
                    // Near either end the missing neighbours are simply left out, so the average
                    // there covers fewer samples instead of padding.
                    if (k >= 0)
                        interne.Add(rapids[k].Poids);
                    if (l < rapids.Count)
                        interne.Add(rapids[l].Poids);
                }
                var moy = interne.Average();
                filtres.Add(moy);
                interne.Clear();
            }
            for (int i = 0; i < filtres.Count; i++)
            {
                rapids[i].Poids = filtres[i];
            }           
        }

        public static void FiltreBasseFrequence(List<RapidObject> rapids, int seconds, int pasDeTemps)
        {
            if (seconds == 0)
                seconds = 1;
            if (pasDeTemps == 0)
                pasDeTemps = 1;
            // Integer division: seconds 15 with pasDeTemps 2 gives a 7-sample window, and a step
            // larger than seconds gives 0, in which case no minimum is taken and every Poids stays
            // unchanged.
            seconds /= pasDeTemps;
            var internePoids = new List<double>();
            double min = 0;
            for (int i = 0; i < rapids.Count; i++)
            {
                // The window starts at i itself, so when it has at least one sample the result is
                // never negative. Only rapids[i] is overwritten and later windows start after it,
                // so every minimum is taken over original values; near the end the window shrinks
                // to the samples left.
                for (int j = 0; j < seconds; j++)
                {
                    int index = i + j;
                    if (index >= rapids.Count)
                        break;
                    internePoids.Add(rapids[index].Poids);
                }
                if (internePoids.Count > 0)
                    min = internePoids.Min();
                internePoids.Clear();
                rapids[i].Poids = rapids[i].Poids - min;
                min = 0;
            }
           
        }

        public static void Normalisation(List<RapidObject> rapids)
        {
            // Every weight is divided by the largest one, so with a maximum of 4 a weight of 2
            // becomes 0.5 and the maximum becomes 1; an empty list makes Max throw.
            var max = rapids.Max(a => a.Poids);
            rapids.ForEach(r => r.Poids = r.Poids / max);
        }

        /// <summary>
        /// Finds local peaks, takes the smallest peak as the threshold, clamps it to seuilMin and
        /// seuilMax, then maps each sample to 0 when its weight is below the threshold and to -1
        /// otherwise; maxLocaux and seuil return the intermediate results.
        /// </summary>
        public static Dictionary<DateTime, int> Seuil(List<RapidObject> rapids, int fenetreCalculMaxLocaux, int nbDecimales, double seuilMin, double seuilMax, out List<RapidObject> maxLocaux, out double seuil)
        {
            maxLocaux = new List<RapidObject>();

            // The loop stays fenetreCalculMaxLocaux positions away from each end so both compared
            // indices exist, and a list no longer than twice the window yields no peaks. Only the
            // two samples exactly one window away are compared, not those in between, after
            // rounding, so a neighbour equal after rounding does not count as lower.
            for (int i = fenetreCalculMaxLocaux; i < (rapids.Count - fenetreCalculMaxLocaux); i++)
            {
                //si le i-ieme RAPID est un maximum local par rapport aux k voisins on l'ajoute à la liste des rapids max
                if (Math.Round(rapids[i - fenetreCalculMaxLocaux].Poids, nbDecimales) < Math.Round(rapids[i].Poids, nbDecimales) &&
                    Math.Round(rapids[i + fenetreCalculMaxLocaux].Poids, nbDecimales) < Math.Round(rapids[i].Poids, nbDecimales))
                {
                    maxLocaux.Add(rapids[i]);
                    // Together with the loop's own increment, a peak at index 5 with a window of 2
                    // resumes checking at index 8.
                    i += fenetreCalculMaxLocaux;   //on passe à l'élément au delà des k voisins du rapid max trouve pour eviter les redondances
                }
            }

            // With no peaks the threshold starts at 0, which the clamp below then raises to
            // seuilMin.
            seuil = maxLocaux.Count == 0 ? 0 : maxLocaux.Min(r => Math.Round(r.Poids, nbDecimales)); //on calcule le minimum des rapids MAX pour trouver le SEUIL

            //gestion du seuil min et max
            seuil = seuil < seuilMin ? seuilMin : seuil;

            // This clamp runs after the minimum one, so if seuilMin were above seuilMax the result
            // would be seuilMax. With 0.02 and 0.1, a smallest peak of 0.35 becomes 0.1 and one of
            // 0.05 stays 0.05.
            seuil = seuil > seuilMax ? seuilMax : seuil;

            // Copied into a local because an out parameter cannot be used inside the lambda below.
            var s = seuil;

            // ToDictionary throws if two samples share the same DateHeureDephasage.
            return rapids.ToDictionary(r => r.DateHeureDephasage, r => r.Poids < s ? 0 : -1);
        }
    }
}
