/*
 * Checks VisitesService against the sample databases that DossierDeTravail loads into a fresh
 * folder: which visits GetVisites keeps, and what RecupererDonnees fills in on a Visite. The
 * service is called with no path, so it works on the referencedb.db and rapiddb.db held in the
 * current directory. Expectations such as three sample visits for animal 4521 come from those
 * sample scripts.
 */
using System;
using System.Linq;
using WelmeNo.src.calcul;
using WelmeNo.src.objects.objects;
using WelmeNo.src.services;
using Xunit;

namespace WelmeNo.Tests
{
    /// <summary>
    /// Les règles de VisitesService sur une copie des bases d'exemple.
    /// </summary>
    public class VisitesServiceTests
    {
        /// <summary>
        /// First key of the first sample visit's per-second video series.
        /// </summary>
        private static readonly DateTime Debut = new DateTime(2019, 6, 10, 10, 0, 0);

        [Fact]
        public void GetVisites_GardeLesVisitesDePlusDe20Secondes()
        {
            using (var dossier = new DossierDeTravail())
            {
                // Two extra visits lasting exactly 20 s and 21 s; only the 21 s one is kept, so
                // the bound is strict.
                System.IO.File.WriteAllText("courtes.sql",
                    "INSERT INTO visite (subject, trough, start_date, end_date) VALUES " +
                    "('1', 15, '2019-06-10 11:00:00', '2019-06-10 11:00:20'), ('2', 16, '2019-06-10 11:00:00', '2019-06-10 11:00:21');");
                DossierDeTravail.ExecuterSql("referencedb.db", "courtes.sql");

                var visites = VisitesService.GetVisites();
                // The added visit comes after the three sample ones.
                Assert.Equal(new[] { "4521", "4521", "4521", "2" }, visites.Select(v => v.Animal));
                Assert.Equal(new DateTime(2019, 6, 10, 11, 0, 21), visites[3].DateHeureFin);
                Assert.Equal(16, visites[3].Auge);
            }
        }

        [Fact]
        public void RecupererDonnees_SerieVideoParSeconde()
        {
            using (new DossierDeTravail())
            {
                Visite visite = VisitesService.GetVisites()[0];
                VisitesService.RecupererDonnees(visite, new Parametres());

                Assert.Equal(3, visite.Eatings.Count);
                // One entry per second from 10:00:00 to 10:04:00 inclusive: 4·60 + 1 = 241.
                Assert.Equal(241, visite.DonneesVideo.Count);
                Assert.Equal(Debut, visite.DonneesVideo.Keys.First());
                // A meal's start second counts as eating and its end second does not: 20 s gives
                // 1, and 70 s gives 0.
                Func<int, int> video = s => visite.DonneesVideo[Debut.AddSeconds(s)];
                // Repas [10:00:20, 10:01:10), [10:01:40, 10:03:00), [10:03:20, 10:03:50).
                Assert.Equal(new[] { 0, 1, 1, 0, 0, 1, 1, 0, 1, 0, 0 },
                    new[] { 19, 20, 69, 70, 99, 100, 179, 180, 200, 230, 240 }.Select(video));
                // 50 + 80 + 30 = 160 seconds of eating in all.
                Assert.Equal(50 + 80 + 30, visite.DonneesVideo.Values.Sum());
            }
        }

        [Fact]
        public void RecupererDonnees_DephasageSansCumulEtCopiesIntactes()
        {
            using (new DossierDeTravail())
            {
                Visite visite = VisitesService.GetVisites()[1];
                var parametres = new Parametres { Dephasage = -3 };
                VisitesService.RecupererDonnees(visite, parametres);
                // Copies taken after the −3 s run, to be compared once the +5 s run is done.
                var brutes = visite.RapidsSansFiltres.Select(r => r.Poids).ToList();
                var filtrees = visite.RapidsAvecFiltres.Select(r => r.Poids).ToList();
                double seuil = visite.Seuil;

                parametres.Dephasage = 5;
                VisitesService.RecupererDonnees(visite, parametres);

                // The shift is applied from the reference time on each run, giving +5 s and not −3
                // + 5.
                Assert.All(visite.RapidsSansFiltres, r => Assert.Equal(r.DateHeureReference.AddSeconds(5), r.DateHeureDephasage));
                Assert.All(visite.RapidsAvecFiltres, r => Assert.Equal(r.DateHeureReference.AddSeconds(5), r.DateHeureDephasage));
                Assert.Equal(brutes, visite.RapidsSansFiltres.Select(r => r.Poids));
                Assert.All(brutes, p => Assert.InRange(p, 4000, 5100));
                Assert.Equal(filtrees, visite.RapidsAvecFiltres.Select(r => r.Poids));
                Assert.Equal(1, filtrees.Max());
                // The threshold does not depend on the shift.
                Assert.Equal(seuil, visite.Seuil);
                // The threshold series starts at 10:10:05, moved by the same 5 s.
                Assert.Equal(Debut.AddMinutes(10).AddSeconds(5), visite.DonneesSeuil.Keys.First());
            }
        }
    }
}
