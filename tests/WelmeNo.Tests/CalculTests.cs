/*
 * Checks the rules of CalculFiltres and CalculIndices on series small enough to trace by hand.
 * Pesees turns a list of weights into one RapidObject per second from Debut. Serie turns a string
 * of '0' and '1' into booleans keyed by second, optionally shifted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WelmeNo.src.calcul;
using WelmeNo.src.objects;
using Xunit;

namespace WelmeNo.Tests
{
    /// <summary>
    /// Les règles de CalculFiltres et de CalculIndices.
    /// </summary>
    public class CalculTests
    {
        private static readonly DateTime Debut = new DateTime(2019, 6, 10, 10, 0, 0);

        private static List<RapidObject> Pesees(params double[] poids)
        {
            return poids.Select((p, i) => new RapidObject(1, Debut.AddSeconds(i), p)).ToList();
        }

        private static double[] Poids(List<RapidObject> rapids) => rapids.Select(r => r.Poids).ToArray();

        [Fact]
        public void FiltreHauteFrequence_MoyenneCentreeCoupeeAuxBords()
        {
            var rapids = Pesees(0, 3, 6, 9);
            // A 3-second window at step 1 averages each point with one neighbour on each side, cut
            // at the ends: (0+3)/2=1.5, (0+3+6)/3=3, (3+6+9)/3=6 and (6+9)/2=7.5.
            CalculFiltres.FiltreHauteFrequence(rapids, 3, 1);
            Assert.Equal(new[] { 1.5, 3, 6, 7.5 }, Poids(rapids));

            // 5 s avec un pas de 2 s : un voisin de chaque côté ; un pas de 0 compte pour 1.
            rapids = Pesees(0, 3, 6, 9);
            CalculFiltres.FiltreHauteFrequence(rapids, 5, 2);
            Assert.Equal(new[] { 1.5, 3, 6, 7.5 }, Poids(rapids));
            rapids = Pesees(0, 3, 6, 9);
            // With the step counted as 1, a 5-second window takes two neighbours on each side:
            // (0+3+6)/3=3, (0+3+6+9)/4=4.5 twice, and (3+6+9)/3=6.
            CalculFiltres.FiltreHauteFrequence(rapids, 5, 0);
            Assert.Equal(new[] { 3, 4.5, 4.5, 6 }, Poids(rapids));
        }

        [Fact]
        public void FiltreBasseFrequence_RetireLeMinimumDeLaFenetreSuivante()
        {
            var rapids = Pesees(5, 3, 4, 1, 2);
            // A 2-second window at step 1 holds the point and the next one, and the point loses
            // their minimum: 5-3=2, 3-3=0, 4-1=3, 1-1=0. The last point stands alone, so 2-2=0.
            CalculFiltres.FiltreBasseFrequence(rapids, 2, 1);
            Assert.Equal(new double[] { 2, 0, 3, 0, 0 }, Poids(rapids));

            // Une fenêtre plus courte que le pas ne compte aucun point : rien ne change.
            rapids = Pesees(5, 3, 4);
            CalculFiltres.FiltreBasseFrequence(rapids, 1, 2);
            Assert.Equal(new double[] { 5, 3, 4 }, Poids(rapids));
        }

        [Fact]
        public void Normalisation_LeMaximumDevientUn()
        {
            var rapids = Pesees(2, 4, 1);
            CalculFiltres.Normalisation(rapids);
            // The maximum, 4, divides each weight: 2/4=0.5, 4/4=1, 1/4=0.25.
            Assert.Equal(new[] { 0.5, 1, 0.25 }, Poids(rapids));
            Assert.Throws<InvalidOperationException>(() => CalculFiltres.Normalisation(new List<RapidObject>()));
        }

        [Fact]
        public void Seuil_PlusPetitMaximumLocalBorneEtSerieDecalee()
        {
            var rapids = Pesees(0, 0.5, 0, 0.06, 0, 0.8, 0, 0, 0.07);
            // Each shifted time is 13 seconds after the reference time, and the returned series is
            // keyed by these shifted times.
            rapids.ForEach(r => r.DateHeureDephasage = r.DateHeureReference.AddSeconds(13));

            var serie = CalculFiltres.Seuil(rapids, 1, 2, 0.02, 0.1, out List<RapidObject> maxLocaux, out double seuil);
            // The local maxima are 0.5, 0.06 and 0.8; the final 0.07 has no right neighbour and is
            // not one. The threshold is the smallest maximum, 0.06, which lies between the bounds
            // 0.02 and 0.1.
            Assert.Equal(new[] { 0.5, 0.06, 0.8 }, Poids(maxLocaux));
            Assert.Equal(0.06, seuil);
            // Each weight at or above 0.06 gives -1 and each below gives 0, so the final 0.07 is
            // -1 although it is not a local maximum.
            Assert.Equal(new[] { 0, -1, 0, -1, 0, -1, 0, 0, -1 }, serie.Values);
            Assert.Equal(Debut.AddSeconds(13), serie.Keys.First());

            // The same 0.06 is capped by a maximum of 0.04, and is raised to 0.1 when the minimum
            // is 0.1.
            CalculFiltres.Seuil(rapids, 1, 2, 0.02, 0.04, out maxLocaux, out seuil);
            Assert.Equal(0.04, seuil);
            CalculFiltres.Seuil(rapids, 1, 2, 0.1, 0.2, out maxLocaux, out seuil);
            Assert.Equal(0.1, seuil);
            // Sans maximum local, le seuil part de 0 et prend le minimum.
            CalculFiltres.Seuil(Pesees(1, 1, 1), 1, 2, 0.02, 0.1, out maxLocaux, out seuil);
            Assert.Empty(maxLocaux);
            Assert.Equal(0.02, seuil);
        }

        private static Dictionary<DateTime, bool> Serie(string valeurs, int decalage = 0)
        {
            return valeurs.Select((c, i) => new { c, i }).ToDictionary(v => Debut.AddSeconds(v.i + decalage), v => v.c == '1');
        }

        [Fact]
        public void IndiceJaccard_CommunsVraisSurCommunsMoinsDoublesFaux()
        {
            // There are ten shared keys: 3 are true in both and 5 are false in both, so
            // 3/(10-5)=0.6.
            Assert.Equal(0.6, CalculIndices.IndiceJaccard(Serie("1110000011"), Serie("1110000000")), 10);
            // Les clés absentes de l'une des séries ne comptent pas.
            Assert.Equal(1, CalculIndices.IndiceJaccard(Serie("0110"), Serie("110", 1)));
            // With an empty series, or with no shared key as in the next line, the result is 0.
            Assert.Equal(0, CalculIndices.IndiceJaccard(Serie("1"), new Dictionary<DateTime, bool>()));
            Assert.Equal(0, CalculIndices.IndiceJaccard(Serie("1"), Serie("1", 5)));
        }

        [Fact]
        public void PourcentageEtFrequence()
        {
            Assert.Equal(0.25, CalculIndices.PourcentageTrue(new List<bool> { true, false, false, false }));
            Assert.Equal(0, CalculIndices.PourcentageTrue(new List<bool>()));

            // There are two runs of ten true values among 120 values. At 1 second per value that
            // is two minutes, so 2/2=1. At 2 seconds it is four minutes, so 0.5. Setting the first
            // value adds a third run, giving 3/2=1.5.
            var liste = Enumerable.Range(0, 120).Select(i => i >= 10 && i < 20 || i >= 50 && i < 60).ToList();
            Assert.Equal(1, CalculIndices.FrequenceTrueMinutes(liste, 1));
            Assert.Equal(0.5, CalculIndices.FrequenceTrueMinutes(liste, 2));
            liste[0] = true;
            Assert.Equal(1.5, CalculIndices.FrequenceTrueMinutes(liste, 1));
            Assert.Equal(0, CalculIndices.FrequenceTrueMinutes(null, 1));
        }
    }
}
