/*
 * Computes summary figures over boolean series: an overlap index between two series keyed by time,
 * the share of true values in a list, and the rate of false-to-true transitions per minute.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WelmeNo.src.calcul
{
    public static class CalculIndices
    {
        public static double IndiceJaccard(Dictionary<DateTime, bool> donnees1, Dictionary<DateTime, bool> donnees2)
        {
            if (donnees1 == null || donnees2 == null || donnees1.Count == 0 || donnees2.Count == 0)
                return 0 ;
            int commun = 0;
            double valeurs = 0;
            double zeros = 0;
            var list = donnees1.Keys.ToList();
            for (int i = 0; i < list.Count; i++)
            {                    
                if (donnees2.ContainsKey(list[i]))
                {
                    commun++;
                    if (donnees1[list[i]] && donnees2[list[i]])
                    {                       
                        valeurs++;
                    }
                    else if (!donnees1[list[i]] && !donnees2[list[i]])
                    {                      
                        zeros++;
                    }
                }
            }
            // Only dates present in both series count, and the ratio is both-true over dates where
            // at least one side is true: 10 shared dates, 3 both true and 5 both false give 3 /
            // (10 - 5) = 0.6.
            return commun == 0 ? 0 : valeurs / (commun - zeros);
        }

        public static double PourcentageTrue(List<bool> liste)
        {
            if (liste == null || liste.Count == 0)
                return 0;
            return (double)liste.Count(l => l == true) / liste.Count;
        }

        public static double FrequenceTrueMinutes(List<bool> liste, int pasDeTempsSecondes)
        {
            if (liste == null || liste.Count == 0)
                return 0;
            int nbChangement = 0;
            // Starting from false means a list that opens with true counts its first value as a
            // transition: true, true, false, true gives 2.
            var b = false;
            foreach (var item in liste)
            {
                if (!b && item)
                    nbChangement++;                
                b = item;
            }
            // The duration assumes one list entry per step: 120 entries at 5 seconds make 10
            // minutes, so 2 transitions give 0.2 per minute.
            var timespan = TimeSpan.FromSeconds(liste.Count * pasDeTempsSecondes);
            return nbChangement / timespan.TotalMinutes;
            
        }
    }
}
