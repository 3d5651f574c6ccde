/*
 * Drives ShowProgressBarForm for real on the shared window thread. Once the modal form is shown
 * the test body cannot act, so each test first starts Windows Forms timers whose ticks run in the
 * modal message loop. The ticks look up open forms by type or title, read labels or click buttons,
 * and hand results back through captured variables that the assertions read after the form has
 * closed.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WelmeNo.src.form;
using WelmeNo.src.util;
using Xunit;

namespace WelmeNo.Tests
{
    /// <summary>
    /// Utilitaire.ShowProgressBarForm : la fenêtre de progression fait tourner un traitement sur son
    /// BackgroundWorker, montre l'avancement, demande confirmation avant d'annuler, se ferme seule et
    /// rend la valeur du traitement. Un minuteur de la fenêtre agit pendant qu'elle est modale.
    /// </summary>
    public class ProgressBarFormTests
    {
        private static T Ouverte<T>(Func<Form, bool> critere = null) where T : Form
        {
            // First open form of type T that passes the optional filter, or null when none is
            // open.
            return Application.OpenForms.OfType<T>().FirstOrDefault(f => critere == null || critere(f));
        }

        private static System.Windows.Forms.Timer Minuteur(Action action)
        {
            // The timer ticks on the thread that created it, here the window thread, so its action
            // can touch the forms directly; 50 ms keeps the polling quick.
            var minuteur = new System.Windows.Forms.Timer { Interval = 50 };
            minuteur.Tick += (s, e) => action();
            minuteur.Start();
            return minuteur;
        }

        [Fact]
        public void Traitement_AvancementPuisValeurRendue()
        {
            Prive.SurLeFilDesFenetres(() =>
            {
                var lu = new ManualResetEventSlim();
                string avancement = null;
                using (Minuteur(() =>
                {
                    var fenetre = Ouverte<ProgressBarForm>();
                    string texte = fenetre == null ? "" : Prive.Controle<Label>(fenetre, "labelElementsRestantsValeur").Text;
                    if (texte.Contains("erreur"))
                    {
                        avancement = texte;
                        lu.Set();
                    }
                }))
                {
                    // The worker reports one element with its third argument true, then waits up
                    // to 5 s for the timer to see the label; the wait keeps the form open until
                    // the label has been read, and the timeout makes the worker return false
                    // instead of hanging.
                    bool retour = Utilitaire.ShowProgressBarForm(worker =>
                    {
                        var parametres = new ReportProgressParameters(worker);
                        parametres.ElementTraite(1, 10, true);
                        ReportProgressParameters.ReportProgress(parametres);
                        return lu.Wait(5000);
                    }, false, 3, 30, 1, "Essai");

                    Assert.True(retour);
                    // With the arguments 3, 30 and 1 used here, one reported element with an error
                    // is expected to show as "2 / 3 (1 erreur)".
                    Assert.Equal("2 / 3 (1 erreur)", avancement);
                    // The worker's true came back as the result, and the form has closed itself.
                    Assert.Null(Ouverte<ProgressBarForm>());
                }
            });
        }

        [Fact]
        public void Annulation_DemandeOuiNonPuisArrete()
        {
            Prive.SurLeFilDesFenetres(() =>
            {
                bool clique = false;
                string question = null;
                using (Minuteur(() =>
                {
                    var fenetre = Ouverte<ProgressBarForm>();
                    if (fenetre != null && !clique)
                    {
                        // A single click, because the timer keeps ticking while the confirmation
                        // box is open.
                        clique = true;
                        Prive.Controle<Button>(fenetre, "boutonAnnuler").PerformClick();
                    }
                }))
                using (Minuteur(() =>
                {
                    // The confirmation is found by its title among all open forms.
                    Form boite = Ouverte<Form>(f => f.Text == "Avertissement");
                    if (boite != null)
                    {
                        // Le bouton Oui, ou à défaut le premier, pour ne jamais bloquer le test.
                        var boutons = boite.Controls.OfType<Button>().ToList();
                        Button oui = boutons.FirstOrDefault(b => b.Text == "Yes") ?? boutons[0];
                        question = string.Join("|", boutons.Select(b => b.Text));
                        oui.PerformClick();
                    }
                }))
                {
                    bool retour = Utilitaire.ShowProgressBarForm(worker =>
                    {
                        // Polls for cancellation every 50 ms for at most about 5 s, and returns
                        // false once cancelled, which ShowProgressBarForm passes back.
                        for (int i = 0; i < 100 && !worker.CancellationPending; i++)
                        {
                            Thread.Sleep(50);
                        }
                        return !worker.CancellationPending;
                    }, true, 0, 0, 0, null);

                    Assert.False(retour);
                    // The confirmation offered exactly the buttons Yes and No.
                    Assert.Equal("Yes|No", question);
                }
            });
        }
    }
}
