/*
 * Exercises the readers of the feeder's raw log, weighing and workbook files, the Periode interval
 * rules they rely on, and DatabaseService's SQLite storage. Each reader test writes its inputs
 * into a fresh DossierDeTravail folder, calls the reader with a date, and checks which lines
 * survive and how their fields become DorsaBexVisite or DorsaBexPoids values. The database test
 * relies only on that folder being the current directory. It checks a committed and a rolled-back
 * transaction through two helpers that each open their own connection on
 * DatabaseService.DATASOURCE.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using WelmeNo.src.database;
using WelmeNo.src.objects;
using WelmeNo.src.objects.fichiers;
using Xunit;

namespace WelmeNo.Tests
{
    /// <summary>
    /// Les lecteurs de fichiers, la période sur laquelle ils reposent, et DatabaseService.
    /// </summary>
    public class FichiersTests
    {
        /// <summary>
        /// Reference day, 9 September 2019; names such as BC190909.LOG and 190909.txt, and table
        /// suffixes like 20190909, are written to match it.
        /// </summary>
        private static readonly DateTime Jour = new DateTime(2019, 9, 9);

        /** Une ligne de 24 champs du fichier log ; le champ 10 à 100000 la fait sauter. */
        private static string LigneLog(int animal, int auge, string heure, int marque, int duree)
        {
            // Fields in order: animal, a constant 1, trough, the date as 19 09 09, the three parts
            // of heure, 1, marque, 90, nine zeros, duree, 0 and 63, so 6 + 3 + 3 + 9 + 1 + 2 = 24.
            var champs = new List<string> { animal.ToString(), "1", auge.ToString(), "19", "09", "09" };
            // heure must be hh:mm:ss so that Split yields exactly three parts; any other shape
            // changes the field count.
            champs.AddRange(heure.Split(':'));
            champs.AddRange(new[] { "1", marque.ToString(), "90" });
            champs.AddRange(Enumerable.Repeat("0", 9));
            champs.Add(duree.ToString());
            champs.AddRange(new[] { "0", "63" });
            // The line starts with a space and uses two spaces between fields, and the readers are
            // expected to parse it anyway.
            return " " + string.Join("  ", champs);
        }

        [Fact]
        public void FichierLog_VisitesDesLignesDe24Champs()
        {
            using (var dossier = new DossierDeTravail(false))
            {
                // Five lines: a kept visit for 543, one for 544 dropped by its field 10, a
                // six-field line and an empty line that both yield nothing, and a kept visit for
                // 545.
                File.WriteAllLines(Path.Combine(dossier.Chemin, "BC190909.LOG"), new[]
                {
                    LigneLog(543, 3, "09:06:09", 0, 90),
                    LigneLog(544, 3, "09:10:00", 100000, 30),
                    "543 1 3 19 09 09",
                    "",
                    LigneLog(545, 4, "10:00:00", 7, 60),
                });

                var visites = new FichierLog(dossier.Chemin, Jour).GetVisites();
                // Only 543 and 545 remain, in the order of the file.
                Assert.Equal(new[] { 543, 545 }, visites.Select(v => v.NumAnimal));
                DorsaBexVisite visite = visites[0];
                Assert.Equal(3, visite.NumAuge);
                Assert.Equal("1", visite.NumAliment);
                Assert.Equal(90, visite.QuantiteConsommee);
                Assert.Equal(Jour.Add(new TimeSpan(9, 6, 9)), visite.DateHeureFin);
                // The start is the end less the duration: 09:06:09 − 90 s = 09:04:39.
                Assert.Equal(Jour.Add(new TimeSpan(9, 4, 39)), visite.DateHeureDebut);
                // Asking for 10 September yields nothing, so the day passed to FichierLog, not
                // just the folder, selects the data.
                Assert.Empty(new FichierLog(dossier.Chemin, Jour.AddDays(1)).GetVisites());
            }
        }

        [Fact]
        public void FichierRapid_PoidsDesLignesDe16Champs()
        {
            using (var dossier = new DossierDeTravail(false))
            {
                // As the assertions map them, field 0 is seconds since midnight, 1 the trough, 2
                // the animal, 3 the raw weight, 10 the photocell and 11 the gate; the second line
                // has only 15 fields and is dropped.
                File.WriteAllLines(Path.Combine(dossier.Chemin, "190909.txt"), new[]
                {
                    "32769 3 543 3167 0 0 0 0 0 0 1 4 0 100 100 7",
                    "32770 3 543 3160 0 0 0 0 0 0 1 4 0 100 100",
                    "90000 4 544 2000 0 0 0 0 0 0 0 1 0 100 100 7",
                });

                // The reader is given 15:00 on the day, yet times are counted from that day's
                // midnight, as the next assertion shows.
                var poids = new FichierRapid(dossier.Chemin, Jour.AddHours(15)).GetPoids();
                Assert.Equal(2, poids.Count);
                Assert.Equal(Jour.AddSeconds(32769), poids[0].DateHeure);
                Assert.Equal(new[] { 3, 543, 3167, 1, 4 }, new[] { poids[0].NumAuge, poids[0].NumAnimal, poids[0].Poids, poids[0].PhotocellCovered, poids[0].GatePosition });
                // PoidsKg divides the raw weight by 1000: 3167 gives 3.167.
                Assert.Equal(3.167, poids[0].PoidsKg);
                // 90000 s is 25 h, so the third line lands at 01:00 on the following day instead
                // of being rejected.
                Assert.Equal(Jour.AddDays(1).AddSeconds(3600), poids[1].DateHeure);
            }
        }

        [Fact]
        public void RapidTimeSelection_PoidsDeLIntervalleSeulParAppel()
        {
            using (var dossier = new DossierDeTravail(false))
            {
                string fichier = Path.Combine(dossier.Chemin, "190909.txt");
                // Each line holds seconds, then a value; two lines share second 11.
                File.WriteAllLines(fichier, new[] { "00010 000000000000100", "00011 000000000000200", "00011 000000000000201", "00012 000000000000300" });
                var selection = new Rapid_time_selection(fichier);

                // The first call returns only 201: neither the 10 s nor the 12 s line is included,
                // and of the two lines at 11 s only the later value is kept.
                Assert.Equal(new[] { 201 }, selection.SelectTimeInterval(Jour.AddSeconds(10), Jour.AddSeconds(12)).Values);
                // The second call returns only 300, with nothing carried over from the first call.
                Assert.Equal(new[] { 300 }, selection.SelectTimeInterval(Jour.AddSeconds(11), Jour.AddSeconds(13)).Values);
            }
        }

        /// <summary>
        /// Writes a workbook whose sheet "Visites" has a seven-column header row and one row per
        /// object array from row 2 on; XLCellValue.FromObject keeps dates, numbers and strings as
        /// typed cells. The week covered is given only by the path the caller chooses.
        /// </summary>
        private static void ClasseurVisites(string chemin, params object[][] lignes)
        {
            using (var classeur = new XLWorkbook())
            {
                IXLWorksheet feuille = classeur.AddWorksheet("Visites");
                string[] entetes = { "ANIMAL", "AUTRE", "AUGE", "ALIMENT", "DEBUT", "FIN", "QUANTITE" };
                for (int c = 0; c < entetes.Length; c++)
                {
                    feuille.Cell(1, c + 1).Value = entetes[c];
                }
                for (int l = 0; l < lignes.Length; l++)
                {
                    for (int c = 0; c < lignes[l].Length; c++)
                    {
                        feuille.Cell(l + 2, c + 1).Value = XLCellValue.FromObject(lignes[l][c]);
                    }
                }
                classeur.SaveAs(chemin);
            }
        }

        [Fact]
        public void FichierVisites_VisitesDesClasseursDeLaPeriode()
        {
            using (var dossier = new DossierDeTravail(false))
            {
                DateTime lundi = new DateTime(2019, 9, 2);
                // Week of 2 to 8 September: 543 on Monday from 09:00 to 09:30 with 0.0905, and 544
                // on Friday.
                ClasseurVisites(Path.Combine(dossier.Chemin, "visites 20190902 20190908.xlsx"),
                    new object[] { 543, "x", 3, "A1", lundi.AddHours(9), lundi.AddHours(9.5), 0.0905 },
                    new object[] { 544, "x", 4, "A2", lundi.AddDays(4), lundi.AddDays(4).AddHours(1), 1.5 });
                ClasseurVisites(Path.Combine(dossier.Chemin, "visites 20190909 20190915.xlsx"),
                    new object[] { 545, "x", 3, "A1", lundi.AddDays(7), lundi.AddDays(7).AddHours(1), 1 });
                // A workbook for 26 August to 1 September with no "Visites" sheet, inside the
                // widest range queried below; it must add nothing and must not make the read fail.
                using (var autre = new XLWorkbook())
                {
                    autre.AddWorksheet("Autre").Cell(1, 1).Value = "ANIMAL";
                    autre.SaveAs(Path.Combine(dossier.Chemin, "visites 20190826 20190901.xlsx"));
                }

                // Monday to Thursday keeps only 543: 544 is on Friday, and 545 is in the next
                // week's file.
                var visites = FichierVisites.GetVisites(dossier.Chemin, lundi, lundi.AddDays(3));
                DorsaBexVisite visite = Assert.Single(visites);
                // 0.0905 comes back as 90, and the 09:00 to 09:30 visit lasts 1800 s.
                Assert.Equal(new object[] { 543, 3, "A1", 90, 1800 }, new object[] { visite.NumAnimal, visite.NumAuge, visite.NumAliment, visite.QuantiteConsommee, visite.Duree });

                // From 26 August to 16 September all three visits are found across both weekly
                // files; the sort is there because their order is not checked.
                Assert.Equal(new[] { 543, 544, 545 }, FichierVisites.GetVisites(dossier.Chemin, lundi.AddDays(-7), lundi.AddDays(14)).Select(v => v.NumAnimal).OrderBy(n => n));
                // No workbook covers 22 to 23 September, so the result is empty.
                Assert.Empty(FichierVisites.GetVisites(dossier.Chemin, lundi.AddDays(20), lundi.AddDays(21)));
            }
        }

        [Fact]
        public void Periode_MatchesContainsChevauchement()
        {
            DateTime j = new DateTime(2024, 1, 1);
            // A period from 1 to 5 January 2024 whose end day is included, as the Contains checks
            // below show.
            var periode = new Periode(j, j.AddDays(4));

            // Sharing only the end day still counts as a match.
            Assert.True(periode.Matches(new Periode(j.AddDays(4), j.AddDays(8))));
            // The two-date overload returns false for a range ending exactly on the start day,
            // while the same range passed as a Periode on the next line matches.
            Assert.False(periode.Matches(j.AddDays(-4), j));
            Assert.True(periode.Matches(new Periode(j.AddDays(-4), j)));
            Assert.False(periode.Matches(new Periode(j.AddDays(5), j.AddDays(8))));
            // With both flags true, a period starting at 10:00 on the end day matches.
            Assert.True(periode.Matches(new Periode(j.AddDays(4).AddHours(10), j.AddDays(8)), true, true));
            // A default end leaves the period open, so it matches one five years later.
            Assert.True(new Periode(j, default(DateTime)).Matches(new Periode(j.AddYears(5), j.AddYears(6))));

            Assert.True(periode.Contains(j.AddDays(4)));
            // One second past midnight of the end day is outside when no flag is given.
            Assert.False(periode.Contains(j.AddDays(4).AddSeconds(1)));
            // With the second flag true, 03:00 on the end day is inside.
            Assert.True(periode.Contains(j.AddDays(4).AddHours(3), false, true));
            Assert.True(periode.Contains(new Periode(j.AddDays(1), j.AddDays(2))));
            // A period running past the end is not contained, even though it overlaps.
            Assert.False(periode.Contains(new Periode(j.AddDays(3), j.AddDays(5))));

            // The overlap of 3 to 10 January with 1 to 5 January is 3 to 5 January.
            Periode commune = periode.GetPeriodeChevauchement(j.AddDays(2), j.AddDays(9));
            Assert.Equal(new[] { j.AddDays(2), j.AddDays(4) }, new[] { commune.DateDebut, commune.DateFinIncluse });
            // Disjoint ranges give null rather than an empty period.
            Assert.Null(periode.GetPeriodeChevauchement(j.AddDays(5), j.AddDays(9)));
            // Sans fin, la période commune finit avec l'autre.
            Assert.Equal(j.AddDays(9), new Periode(j, default(DateTime)).GetPeriodeChevauchement(j.AddDays(2), j.AddDays(9)).DateFinIncluse);
        }

        /// <summary>
        /// Lists user table names sorted by name, leaving out SQLite's own sqlite_ tables, so the
        /// result can be compared to an exact array.
        /// </summary>
        private static List<string> Tables()
        {
            using (var connexion = new SQLiteConnection(DatabaseService.DATASOURCE))
            {
                connexion.Open();
                var lecteur = new SQLiteCommand("SELECT name FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite%' ORDER BY name", connexion).ExecuteReader();
                var tables = new List<string>();
                while (lecteur.Read())
                {
                    tables.Add(lecteur.GetString(0));
                }
                lecteur.Close();
                return tables;
            }
        }

        /// <summary>
        /// Counts one table's rows on a connection of its own; the cast to long matches the 64-bit
        /// integer that SQLite returns for COUNT.
        /// </summary>
        private static long Compter(string table)
        {
            using (var connexion = new SQLiteConnection(DatabaseService.DATASOURCE))
            {
                connexion.Open();
                return (long)new SQLiteCommand("SELECT COUNT(*) FROM " + table, connexion).ExecuteScalar();
            }
        }

        [Fact]
        public void DatabaseService_VisitesEtPoidsParAugeEtJour()
        {
            using (new DossierDeTravail(false))
            {
                // An old file with content; after InitDatabase its length is 0, so the previous
                // database is replaced rather than reused.
                File.WriteAllText(DatabaseService.DATABASE_FILE, "ancien");
                DatabaseService.InitDatabase();
                Assert.Equal(0, new FileInfo(DatabaseService.DATABASE_FILE).Length);

                DatabaseService.BeginTransaction();
                // The fifth constructor argument is subtracted from the fourth to give dateDebut:
                // 10:00 − 60 s for 544, as checked below.
                DatabaseService.InsertVisites(new List<DorsaBexVisite>
                {
                    new DorsaBexVisite(543, 3, "1", Jour.AddHours(9), 90, 100),
                    new DorsaBexVisite(544, 4, "1", Jour.AddHours(10), 60, 80),
                });
                // Weights go into one table per trough and day, named auge_<trough>_<yyyyMMdd>:
                // 100 s and 101 s fill auge_3_20190909, 90000 s rolls into auge_3_20190910, and
                // trough 4 gets its own table.
                DatabaseService.InsertRapid(new List<DorsaBexPoids>
                {
                    new DorsaBexPoids(Jour, 100, 3, 543, 3167, 0, 1),
                    new DorsaBexPoids(Jour, 101, 3, 543, 3160, 0, 1),
                    new DorsaBexPoids(Jour, 90000, 3, 543, 3000, 0, 1),
                    new DorsaBexPoids(Jour, 200, 4, 544, 2000, 0, 1),
                });
                DatabaseService.CloseTransaction(false);

                Assert.Equal(new[] { "auge_3_20190909", "auge_3_20190910", "auge_4_20190909", "visite" }, Tables());
                Assert.Equal(2, Compter("visite"));
                Assert.Equal(2, Compter("auge_3_20190909"));
                using (var connexion = new SQLiteConnection(DatabaseService.DATASOURCE))
                {
                    connexion.Open();
                    var lecteur = new SQLiteCommand("SELECT animal, auge, dateDebut FROM visite ORDER BY id DESC", connexion).ExecuteReader();
                    lecteur.Read();
                    // The animal is compared as text through ToString and the trough as a 64-bit
                    // integer, and the stored start is 09:59:00.
                    Assert.Equal(new object[] { "544", 4L, Jour.AddHours(10).AddSeconds(-60) }, new object[] { lecteur.GetValue(0).ToString(), lecteur.GetInt64(1), lecteur.GetDateTime(2) });
                    lecteur.Close();
                }

                // Une erreur annule tout ce qui a été fait depuis le début de la transaction.
                DatabaseService.BeginTransaction();
                // Trough 5 would need a new table, auge_5_20190909.
                DatabaseService.InsertRapid(new List<DorsaBexPoids> { new DorsaBexPoids(Jour, 300, 5, 545, 1000, 0, 1) });
                DatabaseService.InsertVisites(new List<DorsaBexVisite> { new DorsaBexVisite(545, 5, "1", Jour, 10, 5) });
                // With true, the table creation is undone along with the rows, so four tables and
                // two visits remain.
                DatabaseService.CloseTransaction(true);
                Assert.Equal(4, Tables().Count);
                Assert.Equal(2, Compter("visite"));
            }
        }
    }
}
