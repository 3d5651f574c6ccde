/*
 * Builds the two SQLite databases from small ClosedXML workbooks and checks what they hold, first
 * with raw SQL through Lire, then through VisitesService. Each test runs inside a DossierDeTravail
 * opened with false and writes every workbook and database it later reads, all under plain file
 * names in that folder. The last test builds both bases, so the visits, their meals and the
 * weights of their trough can be read back together.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using ClosedXML.Excel;
using WelmeNo.src.calcul;
using WelmeNo.src.database;
using WelmeNo.src.services;
using Xunit;

namespace WelmeNo.Tests
{
    /// <summary>
    /// Construction des deux bases depuis des classeurs : RapidDatabase et GenerateDatabase.
    /// </summary>
    public class BasesDeDonneesTests
    {
        /** Lit toutes les lignes d'une requête, chaque colonne en texte. */
        private static List<string[]> Lire(string baseDeDonnees, string requete)
        {
            // Every column of every row goes through Convert.ToString, so numbers are compared as
            // text (5000 becomes "5000") and a NULL column gives an empty string.
            var lignes = new List<string[]>();
            using (var connexion = new SQLiteConnection("Data Source=" + baseDeDonnees))
            {
                connexion.Open();
                using (var lecteur = new SQLiteCommand(requete, connexion).ExecuteReader())
                {
                    while (lecteur.Read())
                    {
                        lignes.Add(Enumerable.Range(0, lecteur.FieldCount).Select(i => Convert.ToString(lecteur.GetValue(i))).ToArray());
                    }
                }
            }
            return lignes;
        }

        /** Feuille "Rapid" : l'heure en colonne 2, l'animal en 4, le poids en 5. */
        private static void ClasseurRapid(string chemin, int nbSecondes)
        {
            using (var classeur = new XLWorkbook())
            {
                IXLWorksheet feuille = classeur.AddWorksheet("Rapid");
                feuille.Cell(1, 2).Value = "Heure";
                for (int i = 0; i < nbSecondes; i++)
                {
                    // Data starts at row 2 under the header. Row i+2 holds 10:00:00 plus i
                    // seconds, animal 4521 and weight 5000 - i. So three seconds give 5000, 4999
                    // and 4998, and 300 seconds run to 10:04:59.
                    feuille.Cell(i + 2, 2).Value = new TimeSpan(10, 0, i);
                    feuille.Cell(i + 2, 4).Value = 4521;
                    feuille.Cell(i + 2, 5).Value = 5000 - i;
                }
                classeur.SaveAs(chemin);
            }
        }

        /** Première feuille de ExcelFile.xlsx : une ligne par événement (opens, eating, closes). */
        private static void ClasseurVisites(params string[][] evenements)
        {
            using (var classeur = new XLWorkbook())
            {
                // The workbook is always saved as ExcelFile.xlsx in the current folder, since
                // Generate is given no path. This is its first and only sheet.
                IXLWorksheet feuille = classeur.AddWorksheet("Observations");
                feuille.Cell(1, 13).Value = "Behavior";
                int ligne = 2;
                foreach (string[] e in evenements)
                {
                    // type, état, heure, fraction, animal, auge
                    feuille.Cell(ligne, 13).Value = e[0];
                    feuille.Cell(ligne, 14).Value = e[1];
                    feuille.Cell(ligne, 5).Value = e[2];
                    feuille.Cell(ligne, 7).Value = e[3];
                    // Every event gets animal 4521 and trough 15, so each generated visit carries
                    // those two values.
                    feuille.Cell(ligne, 12).Value = "4521";
                    feuille.Cell(ligne, 18).Value = "15";
                    ligne++;
                }
                classeur.SaveAs("ExcelFile.xlsx");
            }
        }

        /// <summary>
        /// The first visit opens at 10:00:00 and closes at 10:04:00, with meals from 10:00:20 to
        /// 10:01:10 and from 10:01:40 to 10:03:00. The second opens at 10:10:00 and closes at
        /// 10:13:00, with one meal.
        /// </summary>
        private static readonly string[][] DeuxVisites =
        {
            new[] { "opens", "", "10:00:00", "0" },
            new[] { "eating", "State start", "10:00:20", "5" },
            new[] { "eating", "State stop", "10:01:10", "0" },
            new[] { "eating", "State start", "10:01:40", "0" },
            new[] { "eating", "State stop", "10:03:00", "0" },
            new[] { "closes", "", "10:04:00", "0" },
            new[] { "opens", "", "10:10:00", "5" },
            new[] { "eating", "State start", "10:10:10", "0" },
            new[] { "eating", "State stop", "10:11:30", "0" },
            new[] { "closes", "", "10:13:00", "0" },
        };

        /** referencedb.db : le schéma, puis GenerateDatabase sur ExcelFile.xlsx aux deux visites. */
        private static void GenererReference()
        {
            // The schema is written first so that Generate finds its tables, and the workbook is
            // written before Generate reads it.
            DossierDeTravail.ExecuterSql("referencedb.db", DossierDeTravail.SchemaReference);
            ClasseurVisites(DeuxVisites);
            new GenerateDatabase().Generate();
        }

        [Fact]
        public void RapidDatabase_RemplitLaTableDeLAuge()
        {
            using (new DossierDeTravail(false))
            {
                ClasseurRapid("rapid.xlsx", 3);
                // GenerateAllTable creates the trough tables before SetFileDataInDb writes the
                // workbook into the table of trough 17.
                RapidDatabase.GenerateAllTable();
                RapidDatabase.SetFileDataInDb("rapid.xlsx", 17);

                // The table names contain a space, hence the quotes. Twelve trough tables exist,
                // but only 'Auge 17' receives rows, while 'Auge 15' stays empty.
                Assert.Equal(12, Lire("rapiddb.db", "SELECT name FROM sqlite_master WHERE name LIKE 'Auge %'").Count);
                var lignes = Lire("rapiddb.db", "SELECT poid, animal FROM 'Auge 17' ORDER BY id");
                Assert.Equal(new[] { "5000", "4999", "4998" }, lignes.Select(l => l[0]));
                Assert.All(lignes, l => Assert.Equal("4521", l[1]));
                Assert.Empty(Lire("rapiddb.db", "SELECT * FROM 'Auge 15'"));
            }
        }

        [Fact]
        public void GenerateDatabase_UneVisiteParOuvertureEtSesRepas()
        {
            using (new DossierDeTravail(false))
            {
                GenererReference();

                var visites = Lire("referencedb.db", "SELECT id, subject, trough FROM visite ORDER BY id");
                Assert.Equal(2, visites.Count);
                // Skip(1) drops the id, so subject and trough are compared as text.
                Assert.Equal(new[] { "4521", "15" }, visites[1].Skip(1));
                var repas = Lire("referencedb.db", "SELECT id_visit FROM eating ORDER BY id");
                // The first two meals point to the first visit's id and the third to the second
                // visit's id.
                Assert.Equal(new[] { visites[0][0], visites[0][0], visites[1][0] }, repas.Select(r => r[0]));
            }
        }

        [Fact]
        public void LesDeuxBases_ReluesParVisitesService()
        {
            using (new DossierDeTravail(false))
            {
                GenererReference();
                // Here the weights go to trough 15, the trough the generated visits name, and 300
                // seconds outlast the first visit.
                ClasseurRapid("rapid.xlsx", 300);
                RapidDatabase.GenerateAllTable();
                RapidDatabase.SetFileDataInDb("rapid.xlsx", 15);

                var visites = VisitesService.GetVisites();
                Assert.Equal(2, visites.Count);
                // The expected visit start and meal start carry 500 milliseconds, while the meal
                // end at 10:03:00 does not.
                Assert.Equal(new DateTime(2019, 6, 10, 10, 10, 0, 500), visites[1].DateHeureDebut);
                VisitesService.RecupererDonnees(visites[0], new Parametres());

                Assert.Equal(new DateTime(2019, 6, 10, 10, 0, 20, 500), visites[0].Eatings[0].DateHeureDebut);
                Assert.Equal(new DateTime(2019, 6, 10, 10, 3, 0), visites[0].Eatings[1].DateHeureFin);
                Assert.All(visites[0].Eatings, e => Assert.Equal(visites[0].Id, e.IdVisite));
                Assert.Equal(5000, visites[0].RapidsSansFiltres.First().Poids);
                Assert.Equal(new DateTime(2019, 6, 10, 10, 4, 0), visites[0].RapidsSansFiltres.Last().DateHeureReference);
                // The first visit runs from 10:00:00 to 10:04:00 with both ends included, so 241
                // of the 300 one-second weights are kept, starting at 5000.
                Assert.Equal(241, visites[0].RapidsSansFiltres.Count);
            }
        }
    }
}
