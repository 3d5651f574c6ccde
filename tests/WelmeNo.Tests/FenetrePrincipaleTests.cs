/*
 * Drives the main window, built as the program builds it, over a copy of the sample databases. It
 * checks the list, the chart and the parameter controls after selections, clicks and value
 * changes. Tester creates the folder and the window for each test and stores them, with the visit
 * list and the chart found by control name, in fields the helpers read. Private fields and
 * protected methods are reached by name through Prive. Message boxes and dialogs, which block the
 * thread the test runs on, are answered by a timer in AvecBoites.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ClosedXML.Excel;
using WelmeNo.src.calcul;
using WelmeNo.src.form;
using WelmeNo.src.objects.objects;
using WelmeNo.src.util;
using Xunit;

namespace WelmeNo.Tests
{
    /// <summary>
    /// Les travaux de la fenêtre principale, construite comme Program la construit, sur une copie
    /// des bases d'exemple.
    /// </summary>
    public class FenetrePrincipaleTests
    {
        /// <summary>
        /// These fields are set anew by each Tester call and disposed when it ends, so they are
        /// only valid inside the test action.
        /// </summary>
        private DossierDeTravail dossier;
        private FenetrePrincipale fenetre;
        private MyObjectListView liste;
        private Chart graphique;

        /** Ouvre la fenêtre sur le fil des fenêtres, dans une copie des bases d'exemple, et y lance le test. */
        private void Tester(Action test)
        {
            Prive.SurLeFilDesFenetres(() =>
            {
                using (dossier = new DossierDeTravail())
                using (fenetre = new FenetrePrincipale())
                {
                    // Show runs before the test so the controls exist. The lookups depend on the
                    // control names visitesOLV and visiteChart.
                    fenetre.Show();
                    liste = Prive.Controle<MyObjectListView>(fenetre, "visitesOLV");
                    graphique = Prive.Controle<Chart>(fenetre, "visiteChart");
                    test();
                }
            });
        }

        /** Pendant l'action, note le texte de chaque boîte de message et la ferme ; les autres boîtes vont à dialogue. */
        private List<string> AvecBoites(Action<Form> dialogue, Action action)
        {
            var messages = new List<string>();
            // A Windows Forms timer ticks on this same thread. It therefore fires while a box or
            // dialog opened by the action runs its own message loop.
            using (var minuteur = new Timer { Interval = 50 })
            {
                minuteur.Tick += (s, e) =>
                {
                    // Every open form other than the main window is taken as raised by the action.
                    // The list is copied because clicking closes forms during the loop.
                    foreach (Form boite in Application.OpenForms.Cast<Form>().Where(f => f != fenetre).ToList())
                    {
                        // A message box is recognised by the private field msgbox_text of the
                        // Windows Forms implementation in use. A form without this field goes to
                        // dialogue.
                        var texte = boite.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                        if (texte == null)
                        {
                            dialogue(boite);
                            continue;
                        }
                        messages.Add((string)texte.GetValue(boite));
                        // Clicking the first button closes the box and returns from the blocking
                        // call, so the action goes on to its next box or ends.
                        boite.Controls.OfType<Button>().First().PerformClick();
                    }
                };
                minuteur.Start();
                // The action runs inside the using, so the timer is disposed once it returns. The
                // messages are kept in the order the boxes appeared.
                action();
            }
            return messages;
        }

        /// <summary>
        /// These are read from the window's private fields on each access, so they reflect the
        /// state after the last action.
        /// </summary>
        private Parametres Parametres => Prive.Champ<Parametres>(fenetre, "parametres");
        private List<Visite> Visites => Prive.Champ<List<Visite>>(fenetre, "visites");
        private T Controle<T>(string nom) where T : Control => Prive.Controle<T>(fenetre, nom);

        private Visite Selectionner(int ligne)
        {
            // Selecting a row triggers the window's selection handling, which computes and draws
            // that visit. The stub's SelectedObject returns the Tag only while exactly one row is
            // selected.
            liste.Items[ligne].Selected = true;
            return (Visite)liste.SelectedObject;
        }

        /** Bornes de l'axe X de la zone, en dates. */
        private Tuple<DateTime, DateTime> Fenetre(int zone)
        {
            Axis axe = graphique.ChartAreas[zone].AxisX;
            return Tuple.Create(DateTime.FromOADate(axe.Minimum), DateTime.FromOADate(axe.Maximum));
        }

        [Fact]
        public void Demarrage_ListeLesVisitesDeLExemple()
        {
            Tester(() =>
            {
                // There are three sample visits. The first row shows trough 15, animal 4521,
                // start, end and a duration of four minutes in cells 0, 1, 3, 4 and 5.
                Assert.Equal(13, liste.Columns.Count);
                Assert.Equal(3, liste.Items.Count);
                Assert.Equal(new[] { "15", "4521", "10:00:00", "10:04:00", "00:04:00" },
                    new[] { 0, 1, 3, 4, 5 }.Select(i => liste.Items[0].SubItems[i].Text));
            });
        }

        [Fact]
        public void Demarrage_SansBase_Echoue()
        {
            Tester(() =>
            {
                // This is a folder without the sample databases, opened while the first window is
                // still alive. A new window built there fails with a message naming visite.
                using (new DossierDeTravail(false))
                {
                    var erreur = Assert.ThrowsAny<Exception>(() => new FenetrePrincipale());
                    Assert.Contains("visite", erreur.Message);
                }
            });
        }

        [Fact]
        public void SelectionVisite_CalculeEtTrace()
        {
            Tester(() =>
            {
                // The position and height are taken before selection, while no tick mark is shown
                // yet.
                int haut = liste.Top, hauteur = liste.Height;
                Visite visite = Selectionner(0);

                // La liste garde sa place : les paramètres ne grandissent pas à l'affichage des coches
                Assert.Equal(new[] { haut, hauteur }, new[] { liste.Top, liste.Height });
                // The first visit runs from 10:00:00 to 10:04:00, both ends included, which gives
                // 241 one-second values.
                Assert.Equal(241, visite.DonneesVideo.Count);
                Assert.Equal(241, visite.RapidsAvecFiltres.Count);
                Assert.Equal(visite.Seuil.ToString(), Controle<Label>("visiteSeuilValeur").Text);
                Assert.InRange(visite.IndiceJaccard, 0.8, 1);
                Assert.InRange(visite.PourcentageSeuil, 0.5, 0.8);
                Assert.Equal(visite.IndiceJaccardLabel, liste.Items[0].SubItems[8].Text);
                Assert.Equal(visite.PourcentageVideoLabel, liste.Items[0].SubItems[12].Text);

                // Zone 0 spans five minutes from the visit's start, one minute more than the visit
                // lasts.
                Assert.Equal(Tuple.Create(visite.DateHeureDebut, visite.DateHeureDebut.AddMinutes(5)), Fenetre(0));
                Assert.Equal(6, graphique.Series.Count);
                Assert.All(graphique.Series, s => Assert.NotEmpty(s.Points));
                Assert.All(graphique.Series[0].Points, p => Assert.InRange(p.XValue, graphique.ChartAreas[0].AxisX.Minimum, graphique.ChartAreas[0].AxisX.Maximum));
                // Series 1 holds only two distinct values, the lowest and highest unfiltered
                // weight, compared in ascending order.
                Assert.Equal(new[] { visite.MinPoidsRapidSansFiltres, visite.MaxPoidsRapidSansFiltres }, graphique.Series[1].Points.Select(p => p.YValues[0]).Distinct().OrderBy(y => y));
                Assert.Equal(visite.NbMaxLocaux, graphique.Series[5].Points.Count);
            });
        }

        [Fact]
        public void Parametres_CasesForceesEtAppliquer()
        {
            Tester(() =>
            {
                CheckBox seuil = Controle<CheckBox>("parametresCheckBoxSeuil");
                CheckBox pasDeTemps = Controle<CheckBox>("parametresCheckBoxPasDeTemps");
                Button calculer = Controle<Button>("parametresBoutonCalculerIndices");
                var autres = new[] { pasDeTemps, Controle<CheckBox>("parametresCheckBoxFiltreHauteFrequence"),
                    Controle<CheckBox>("parametresCheckBoxFiltreBasseFrequence"), Controle<CheckBox>("parametresCheckBoxNormalisation") };

                // Unchecking the threshold disables the compute button but leaves the four other
                // boxes checked, which can then be unchecked.
                seuil.Checked = false;
                Assert.False(calculer.Enabled);
                Assert.All(autres, c => Assert.True(c.Checked));
                foreach (CheckBox c in autres)
                {
                    c.Checked = false;
                }
                Assert.False(Parametres.IsNormalisationActif);
                // Checking the threshold again forces the four boxes back on and turns their
                // parameters on.
                seuil.Checked = true;
                Assert.True(calculer.Enabled);
                Assert.All(autres, c => Assert.True(c.Checked));
                Assert.True(Parametres.IsNormalisationActif && Parametres.IsFiltreHauteFrequenceActif);
                pasDeTemps.Checked = false;
                Controle<CheckBox>("parametresCheckBoxFiltreBasseFrequence").Checked = false;
                // Checking the low-frequency filter box again re-checks the time step box and
                // turns its parameter back on.
                Controle<CheckBox>("parametresCheckBoxFiltreBasseFrequence").Checked = true;
                Assert.True(pasDeTemps.Checked && Parametres.IsPasDeTempsActif);

                // The second visit runs from 10:10:00 to 10:13:00, 181 seconds. A step of 2 keeps
                // seconds 0, 2, ... 180, which is the 91 filtered values asserted below.
                Visite visite = Selectionner(1);
                Controle<TextBox>("parametresTextBoxPasDeTemps").Text = "2";
                Controle<TextBox>("parametresTextBoxSeuilMax").Text = "0.05";
                seuil.Checked = false;
                // Applying with the threshold off shows the time step tick mark but not the
                // threshold one, and leaves series 4 empty.
                Controle<Button>("parametresBoutonAppliquer").PerformClick();

                Assert.Equal(2, Parametres.PasDeTemps);
                Assert.Equal("2", Controle<Label>("parametresLabelValeurPasDeTemps").Text);
                Assert.True(Controle<PictureBox>("parametresCochePasDeTemps").Visible);
                Assert.False(Controle<PictureBox>("parametresCocheSeuil").Visible);
                Assert.Equal(91, visite.RapidsAvecFiltres.Count);
                Assert.Empty(graphique.Series[4].Points);

                seuil.Checked = true;
                Controle<Button>("parametresBoutonAppliquer").PerformClick();
                // With the threshold on again, the maximum of 0.05 becomes the threshold, so the
                // computed value was at or above it.
                Assert.Equal(0.05, visite.Seuil);
                Assert.Equal("0.05", Controle<Label>("parametresLabelValeurSeuilMax").Text);
            });
        }

        [Fact]
        public void Fenetre_IntervalleDecalageDephasage()
        {
            Tester(() =>
            {
                Visite visite = Selectionner(0);
                DateTime debut = visite.DateHeureDebut;

                // The interval drops from five to four minutes, and zone 1 now spans four minutes
                // from the start.
                Controle<Button>("visiteIntervalleBoutonMoins").PerformClick();
                Assert.Equal(Tuple.Create(debut, debut.AddMinutes(4)), Fenetre(1));
                Controle<NumericUpDown>("visiteIntervalleValeur").Value = 2;
                // Plus works from the value now in the box, 2, so the interval becomes 3.
                Controle<Button>("visiteIntervalleBoutonPlus").PerformClick();
                Assert.Equal(3, Parametres.IntervalleDeTemps);
                Controle<Button>("visiteDecalageBoutonMoins").PerformClick();
                Assert.Equal(0, Parametres.DecalageDansVisite);
                Controle<Button>("visiteDecalageBoutonPlus").PerformClick();
                // An offset of 1 with an interval of 3 moves the window to minutes 1 to 4, and
                // series 2 keeps only points from minute 1 on.
                Assert.Equal(Tuple.Create(debut.AddMinutes(1), debut.AddMinutes(4)), Fenetre(0));
                Assert.All(graphique.Series[2].Points, p => Assert.True(p.XValue >= debut.AddMinutes(1).ToOADate()));

                // Plus gives a phase shift of 14 seconds. Each weight's shifted time is its
                // reference time plus that shift.
                Controle<Button>("visiteDephasageBoutonPlus").PerformClick();
                Assert.Equal(14, Parametres.Dephasage);
                Assert.Equal(visite.RapidsSansFiltres[0].DateHeureReference.AddSeconds(14), visite.RapidsSansFiltres[0].DateHeureDephasage);
                double jaccard = visite.IndiceJaccard;
                // Setting the box directly recomputes the Jaccard index and refreshes cell 8 of
                // the row, with no button.
                Controle<NumericUpDown>("visiteDephasageValeur").Value = -20;
                Assert.NotEqual(jaccard, visite.IndiceJaccard);
                Assert.Equal(visite.IndiceJaccardLabel, liste.Items[0].SubItems[8].Text);

                // Aux bornes du déphasage, les boutons ne font rien.
                Controle<NumericUpDown>("visiteDephasageValeur").Value = 1000;
                Controle<Button>("visiteDephasageBoutonPlus").PerformClick();
                Controle<NumericUpDown>("visiteDephasageValeur").Value = -1000;
                Controle<Button>("visiteDephasageBoutonMoins").PerformClick();
                Assert.Equal(-1000, Parametres.Dephasage);
            });
        }

        [Fact]
        public void CalculerIndices_ToutesLesVisites()
        {
            Tester(() =>
            {
                Selectionner(2);
                // dialogue is null because only message boxes are expected: a warning before the
                // work and a notice after it.
                var messages = AvecBoites(null, () => Controle<Button>("parametresBoutonCalculerIndices").PerformClick());

                Assert.Equal(new[] { "Cette action va durer plusieurs minutes", "Opération terminé" }, messages);
                // Every visit gets an index, row 1 shows its new label, and the selection stays on
                // the third visit.
                Assert.All(Visites, v => Assert.InRange(v.IndiceJaccard, 0.5, 1));
                Assert.Equal(Visites[1].IndiceJaccardLabel, liste.Items[1].SubItems[8].Text);
                Assert.Same(Visites[2], liste.SelectedObject);
            });
        }

        [Fact]
        public void PanneauCalcul_AfficheLAideAuSurvol()
        {
            Tester(() =>
            {
                Control panneau = Controle<TableLayoutPanel>("parametresPanelBoutons");
                // OnMouseHover is protected, so it is called by reflection to run the panel's
                // hover handling without a mouse.
                Prive.Appeler(panneau, "OnMouseHover", EventArgs.Empty);
                // The tooltip's text is read from the private field tooltip_window of the Windows
                // Forms implementation in use.
                Control bulle = Prive.Champ<Control>(Prive.Champ<ToolTip>(fenetre, "tooltipCalcul"), "tooltip_window");
                Assert.Equal("Nécéssite d'avoir activé le seuil pour fonctionner", bulle.Text);
            });
        }

        [Fact]
        public void Exporter_UneLigneParVisite()
        {
            Tester(() =>
            {
                Selectionner(0);
                string fichier = System.IO.Path.Combine(dossier.Chemin, "export.xlsx");
                Button exporter = Controle<Button>("visiteBoutonExporter");
                Func<string, Action<Form>> bouton = texte => boite => boite.Controls.OfType<Button>().First(b => b.Text == texte).PerformClick();

                Assert.Equal(new[] { "L'enregistrement a été annulé" }, AvecBoites(bouton("Cancel"), exporter.PerformClick));
                Assert.False(System.IO.File.Exists(fichier));
                var messages = AvecBoites(boite =>
                {
                    // The file name box is found by its default text, DonnéesExport, and set to
                    // the full path before Save is clicked.
                    boite.Controls.OfType<ComboBox>().First(c => c.Text == "DonnéesExport").Text = fichier;
                    bouton("Save")(boite);
                }, exporter.PerformClick);
                Assert.Equal(new[] { "La fichier à été enregistré à l'emplacement " + fichier }, messages);

                using (var classeur = new XLWorkbook(fichier))
                {
                    IXLWorksheet feuille = classeur.Worksheet("Filtres");
                    Assert.Equal("Indice Jaccard", feuille.Cell(1, 17).GetString());
                    // The header and three visits fill rows 1 to 4. Row 2 is the first visit, and
                    // its column 17 holds the Jaccard index.
                    Assert.Equal(4, feuille.LastRowUsed().RowNumber());
                    Assert.Equal(Visites[0].IndiceJaccard, feuille.Cell(2, 17).GetDouble());
                    Assert.Equal(13, feuille.Cell(3, 6).GetDouble());
                }
            });
        }
    }
}
