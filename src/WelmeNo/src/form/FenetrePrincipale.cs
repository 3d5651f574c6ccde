/*
 * Runs the main window. It keeps one Parametres instance that every handler reads or writes. The
 * checkbox and text-box handlers copy user input into that instance. SelectionVisite then takes
 * the selected Visite and updates the green indicator labels. When asked, it also reloads the
 * visit's data through VisitesService.RecupererDonnees and recomputes its indices. It then cuts
 * out the time window set by the offset and interval and hands the slices to DessinerGraphique.
 * Separate buttons run the same index computation over every visit and export all visits with the
 * current parameter values.
 */
using BrightIdeasSoftware;
using WelmeNo.src.calcul;
using WelmeNo.src.export;
using WelmeNo.src.objects;
using WelmeNo.src.objects.objects;
using WelmeNo.src.services;
using WelmeNo.src.util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace WelmeNo.src.form
{
    /**
     * Fenêtre principale.
     * 
     */
    public partial class FenetrePrincipale : System.Windows.Forms.Form
    {
        /** Conteneur des paramètres choisis par l'utilisateur. */
        private Parametres parametres = new Parametres();

        /** Conteneur des visites à afficher. */
        private List<Visite> visites;

        /** Info bulle lors de survol sur le bouton de calcul. */
        private ToolTip tooltipCalcul = new ToolTip();

        /** Info bulle pour la coche verte. */
        private ToolTip aideCocheVerte = new ToolTip();

        /**
         * Constructeur de la fenêtre principale.
         * 
         */
        public FenetrePrincipale()
        {
            // InitializeComponent must run first, because every line below uses controls it
            // creates and event handlers it wires. This also means the assignments below can fire
            // those handlers. Any value-changed SelectionVisite call made before InitListeVisites
            // finds no selected visit and draws nothing.
            InitializeComponent();
            // With a zero delay and ShowAlways, the calculation tooltip appears at once, even when
            // the form is not the active window.
            tooltipCalcul.InitialDelay = 0;
            tooltipCalcul.ShowAlways = true;

            // Supprimer le background sur les up downs
            visiteDephasageValeur.Controls[0].Visible = false;
            // Controls[0] of a NumericUpDown is its spin-button part. With it hidden, the value
            // changes only by typing or through the separate plus and minus buttons wired in
            // InitializeComponent.
            visiteIntervalleValeur.Controls[0].Visible = false;
            visiteDecalageValeur.Controls[0].Visible = false;

            // Afficher la version
            this.Text += "      " + Application.ProductVersion.Substring(0, 3);

            // Initialiser les champs de paramètres avec les valeurs par défaut
            parametresCheckBoxPasDeTemps.Checked = parametres.IsPasDeTempsActif;
            // Each Checked assignment fires its CheckedChanged handler only when the value
            // actually changes. The handler then writes the same flag back into parametres.
            parametresCheckBoxFiltreHauteFrequence.Checked = parametres.IsFiltreHauteFrequenceActif;
            parametresCheckBoxFiltreBasseFrequence.Checked = parametres.IsFiltreBasseFrequenceActif;
            parametresCheckBoxNormalisation.Checked = parametres.IsNormalisationActif;
            // The threshold box is set after the other four. If its default is true, its handler
            // forces the other four filters on and enables the compute button, and that override
            // is what remains.
            parametresCheckBoxSeuil.Checked = parametres.IsSeuilActif;
            // Each Text assignment fires the matching TextChanged handler. That handler parses the
            // text back into parametres, so the value makes a ToString and TryParse round trip.
            parametresTextBoxPasDeTemps.Text = parametres.PasDeTemps.ToString();
            parametresTextBoxFiltreHauteFrequence.Text = parametres.FiltreHauteFrequence.ToString();
            parametresTextBoxFiltreBasseFrequence.Text = parametres.FiltreBasseFrequence.ToString();
            parametresTextBoxSeuilNbDecimales.Text = parametres.SeuilNbDecimales.ToString();
            parametresTextBoxSeuilMin.Text = parametres.SeuilMin.ToString();
            parametresTextBoxSeuilMax.Text = parametres.SeuilMax.ToString();
            parametresTextBoxSeuilFenetreCalculMaxLocaux.Text = parametres.FenetreCalculMaxLocaux.ToString();
            // The NumericUpDown Value setter throws if the value falls outside Minimum and
            // Maximum. For the interval that range is 1 to 1000, for the offset 0 to 1000, and for
            // the phase shift -1000 to 1000. The defaults in parametres must fall in these ranges.
            visiteIntervalleValeur.Value = parametres.IntervalleDeTemps;
            visiteDecalageValeur.Value = parametres.DecalageDansVisite;
            visiteDephasageValeur.Value = parametres.Dephasage;

            // Initialiser la liste des visites
            InitListeVisites();
        }

        /**
         * Evénement lors du changement des paramètres.
         * 
         */
        private void checkBoxPasDeTemps_CheckedChanged(object sender, EventArgs e)
        {
            parametres.IsPasDeTempsActif = parametresCheckBoxPasDeTemps.Checked;
        }

        private void checkBoxFiltreHauteFrequence_CheckedChanged(object sender, EventArgs e)
        {
            parametres.IsFiltreHauteFrequenceActif = parametresCheckBoxFiltreHauteFrequence.Checked;
        }

        private void checkBoxFiltreBasseFrequence_CheckedChanged(object sender, EventArgs e)
        {
            parametres.IsFiltreBasseFrequenceActif = parametresCheckBoxFiltreBasseFrequence.Checked;
            // Turning on the low-frequency filter also forces the time step on, in parametres and
            // on its checkbox. Turning the filter off leaves the time step as it is.
            if (parametres.IsFiltreBasseFrequenceActif)
            {
                parametres.IsPasDeTempsActif = true;
                parametresCheckBoxPasDeTemps.Checked = true;
                parametresTextBoxPasDeTemps.Text = parametres.PasDeTemps.ToString();
            }
        }

        private void checkBoxNormalisation_CheckedChanged(object sender, EventArgs e)
        {
            parametres.IsNormalisationActif = parametresCheckBoxNormalisation.Checked;
        }

        /// <summary>
        /// Turning the threshold on forces all four processing steps on. Each Checked assignment
        /// below re-enters its own handler, so checking the low-frequency box sets the time step to
        /// true again. Turning the threshold off leaves the four steps checked and only disables
        /// the compute button.
        /// </summary>
        private void checkBoxSeuil_CheckedChanged(object sender, EventArgs e)
        {
            parametres.IsSeuilActif = parametresCheckBoxSeuil.Checked;

            // Activer les cases nécessaire pour le seuil
            if (parametres.IsSeuilActif)
            {
                // Activer pas de temps
                parametres.IsPasDeTempsActif = true;
                parametresCheckBoxPasDeTemps.Checked = true;
                parametresTextBoxPasDeTemps.Text = parametres.PasDeTemps.ToString();
                // Activer filtre hf
                parametres.IsFiltreHauteFrequenceActif = true;
                parametresCheckBoxFiltreHauteFrequence.Checked = true;
                parametresTextBoxFiltreHauteFrequence.Text = parametres.FiltreHauteFrequence.ToString();
                // Activer filtre bf
                parametres.IsFiltreBasseFrequenceActif = true;
                parametresCheckBoxFiltreBasseFrequence.Checked = true;
                parametresTextBoxFiltreBasseFrequence.Text = parametres.FiltreBasseFrequence.ToString();
                // Activer normalisation
                parametres.IsNormalisationActif = true;
                parametresCheckBoxNormalisation.Checked = true;
            }

            // Si le seuil est activé alors on peut calculer
            parametresBoutonCalculerIndices.Enabled = parametres.IsSeuilActif;
        }

        /// <summary>
        /// The text-box handlers update parametres on every keystroke. The new values reach the
        /// chart only when SelectionVisite runs with true, through Apply, a list selection or a
        /// phase-shift change.
        /// </summary>
        private void textBoxPasDeTemps_TextChanged(object sender, EventArgs e)
        {
            int pasDeTemps;
            // If TryParse fails, the out value is set to 0. So empty or non-numeric text silently
            // stores 0, and no message is shown.
            Int32.TryParse(parametresTextBoxPasDeTemps.Text, out pasDeTemps);
            parametres.PasDeTemps = pasDeTemps;
        }

        private void textBoxFiltreHauteFrequence_TextChanged(object sender, EventArgs e)
        {
            double filtreHauteFrequence;
            // Double.TryParse without a culture argument uses the current culture's decimal
            // separator. Whether "0,5" or "0.5" is accepted therefore depends on the machine's
            // culture; text that fails to parse stores 0.
            Double.TryParse(parametresTextBoxFiltreHauteFrequence.Text, out filtreHauteFrequence);
            parametres.FiltreHauteFrequence = filtreHauteFrequence;
        }

        private void textBoxFiltreBasseFrequence_TextChanged(object sender, EventArgs e)
        {
            int filtreBasseFrequence;
            // This value is parsed as an integer. A decimal entry such as "2.5" fails to parse and
            // stores 0.
            Int32.TryParse(parametresTextBoxFiltreBasseFrequence.Text, out filtreBasseFrequence);
            parametres.FiltreBasseFrequence = filtreBasseFrequence;
        }

        private void textBoxSeuilNbDecimales_TextChanged(object sender, EventArgs e)
        {
            int seuilNbDecimales;
            Int32.TryParse(parametresTextBoxSeuilNbDecimales.Text, out seuilNbDecimales);
            parametres.SeuilNbDecimales = seuilNbDecimales;
        }

        private void textBoxSeuilMin_TextChanged(object sender, EventArgs e)
        {
            double seuilMin;
            Double.TryParse(parametresTextBoxSeuilMin.Text, out seuilMin);
            parametres.SeuilMin = seuilMin;
        }

        private void textBoxSeuilMax_TextChanged(object sender, EventArgs e)
        {
            double seuilMax;
            Double.TryParse(parametresTextBoxSeuilMax.Text, out seuilMax);
            parametres.SeuilMax = seuilMax;
        }

        private void textBoxSeuilFenetreCalculMaxLocaux_TextChanged(object sender, EventArgs e)
        {
            int fenetreCalculMaxLocaux;
            Int32.TryParse(parametresTextBoxSeuilFenetreCalculMaxLocaux.Text, out fenetreCalculMaxLocaux);
            parametres.FenetreCalculMaxLocaux = fenetreCalculMaxLocaux;
        }

        /**
         * Evénement lors du click sur le bouton calculer indices.
         * 
         */
        private void boutonCalculerIndices_Click(object sender, EventArgs e)
        {
            // Cursor.Current applies the wait cursor only while the UI thread stays busy. The
            // blocking Wait below provides that busy period.
            Cursor.Current = Cursors.WaitCursor;
            // The computation starts only after the user closes this message box.
            MessageBox.Show("Cette action va durer plusieurs minutes");
            // Wait blocks the UI thread until every visit has been processed, so the window does
            // not repaint in the meantime. An exception thrown inside the task comes back here
            // wrapped in an AggregateException.
            Task.Run(() => CalculerIndices()).Wait();
            Cursor.Current = Cursors.Default;
            MessageBox.Show("Opération terminé");
            // BuildList(true) rebuilds the list while keeping its selection and scroll state. This
            // makes the newly computed index columns appear for every row.
            visitesOLV.BuildList(true);
        }

        /**
         * Evénement lors de la sélection d'une visite.
         * 
         */
        private void olvVisites_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new selection reloads the data and recomputes the indices of that visit. Clearing
            // the selection leaves the chart as it was.
            SelectionVisite(true);
        }

        /**
         * Evénement lors du click sur le bouton appliquer.
         * 
         */
        private void boutonAppliquer_Click(object sender, EventArgs e)
        {
            // Apply is the only control besides selection and phase shift that pushes the edited
            // filter and threshold parameters into a data reload.
            SelectionVisite(true);
        }

        /**
         * Evénement lors du changement de la valeur intervalle de temps.
         * 
         */
        private void intervalleDeTempsValeur_ValueChanged(object sender, EventArgs e)
        {
            // A value of 0 is replaced by the default of 5 minutes. Any other value is stored as
            // whole minutes.
            if (visiteIntervalleValeur.Text == null || visiteIntervalleValeur.Value == 0)
            {
                parametres.IntervalleDeTemps = 5;
                visiteIntervalleValeur.Value = parametres.IntervalleDeTemps;
            }
            else
            {
                parametres.IntervalleDeTemps = Convert.ToInt32(visiteIntervalleValeur.Value);
            }
            // The argument false skips the reload and the index computation. Only the displayed
            // window is re-sliced from data already loaded and redrawn.
            SelectionVisite(false);
        }

        /**
         * Evénement lors du click sur le bouton - de l'intervalle de temps.
         * 
         */
        private void intervalleDeTempsBoutonMoins_Click(object sender, EventArgs e)
        {
            // This guard keeps the control within its Minimum. For example, at Value 1 the check 0
            // >= 1 fails and the click does nothing.
            if ((visiteIntervalleValeur.Value - 1) >= visiteIntervalleValeur.Minimum)
            {
                // The field is decremented first and then copied to the control. The assignment
                // raises ValueChanged, whose handler stores the same value and redraws. This
                // method's own SelectionVisite call then redraws again. Both steps assume that
                // parametres.IntervalleDeTemps still matches the control.
                parametres.IntervalleDeTemps--;
                visiteIntervalleValeur.Value = parametres.IntervalleDeTemps;
                SelectionVisite(false);
            }
        }

        /**
         * Evénement lors du click sur le bouton + de l'intervalle de temps.
         * 
         */
        private void intervalleDeTempsBoutonPlus_Click(object sender, EventArgs e)
        {
            // This guard mirrors the minus button against Maximum, which is 1000. At 1000 the
            // click has no effect.
            if ((visiteIntervalleValeur.Value + 1) <= visiteIntervalleValeur.Maximum)
            {
                parametres.IntervalleDeTemps++;
                visiteIntervalleValeur.Value = parametres.IntervalleDeTemps;
                SelectionVisite(false);
            }
        }

        /**
         * Evénement lors du changement de la valeur décalage dans visite.
         * 
         */
        private void decalageDansVisiteValeur_ValueChanged(object sender, EventArgs e)
        {
            // Negative values are clamped to 0 in both parametres and the control. Setting the
            // control to 0 raises this event again, and that second pass stores 0.
            if (visiteDecalageValeur.Value >= 0)
            {
                parametres.DecalageDansVisite = Convert.ToInt32(visiteDecalageValeur.Value);
            }
            else
            {
                parametres.DecalageDansVisite = 0;
                visiteDecalageValeur.Value = 0;
            }
            SelectionVisite(false);
        }

        /**
         * Evénement lors du click sur le bouton - du décalage dans la visite.
         * 
         */
        private void decalageDansVisiteBoutonMoins_Click(object sender, EventArgs e)
        {
            // The offset control's Minimum is not set in InitializeComponent, so it keeps the
            // default of 0. At 0 the left arrow does nothing.
            if ((visiteDecalageValeur.Value - 1) >= visiteDecalageValeur.Minimum)
            {
                parametres.DecalageDansVisite--;
                visiteDecalageValeur.Value = parametres.DecalageDansVisite;
                SelectionVisite(false);
            }
        }

        /**
         * Evénement lors du click sur le bouton + du décalage dans la visite.
         * 
         */
        private void decalageDansVisiteBoutonPlus_Click(object sender, EventArgs e)
        {
            // Each click moves the displayed window one minute later into the visit, up to 1000
            // minutes.
            if ((visiteDecalageValeur.Value + 1) <= visiteDecalageValeur.Maximum)
            {
                parametres.DecalageDansVisite++;
                visiteDecalageValeur.Value = parametres.DecalageDansVisite;
                SelectionVisite(false);
            }
        }

        /**
         * Evénement lors du changement de la valeur de déphasage.
         * 
         */
        private void dephasageValeur_ValueChanged(object sender, EventArgs e)
        {
            // The cast drops any fraction of the decimal. Unlike the interval and offset handlers,
            // this one passes true, so the data is reloaded and the indices are recomputed with
            // the new phase shift.
            parametres.Dephasage = (int)visiteDephasageValeur.Value;
            SelectionVisite(true);
        }

        /**
         * Evénement lors du click sur le bouton - du déphasage.
         * 
         */
        private void dephasageBoutonMoins_Click(object sender, EventArgs e)
        {
            // Only the control's value is changed here. The ValueChanged handler then stores it
            // and triggers the reload, so each click reloads exactly once.
            if ((visiteDephasageValeur.Value - 1) >= visiteDephasageValeur.Minimum)
                visiteDephasageValeur.Value--;
        }

        /**
         * Evénement lors du click sur le bouton + du déphasage.
         * 
         */
        private void dephasageBoutonPlus_Click(object sender, EventArgs e)
        {
            // The upper limit is 1000, the Maximum set in InitializeComponent.
            if ((visiteDephasageValeur.Value + 1) <= visiteDephasageValeur.Maximum)
                visiteDephasageValeur.Value++;
        }

        /**
         * Evénement lors du click sur le bouton exporter.
         * 
         */
        private void boutonExporter_Click(object sender, EventArgs e)
        {
            // Créer la boite de dialogue pour enregistrer en tant que
            SaveFileDialog fichier = new SaveFileDialog
            {
                DefaultExt = "xlsx",
                InitialDirectory = Application.StartupPath,
                FileName = "DonnéesExport",
                Title = "Enregister fichier excel",
            };
            // Any dialog result other than OK, such as Cancel or closing the dialog, takes the
            // cancellation branch. DefaultExt appends .xlsx when the user types a name without an
            // extension.
            if (fichier.ShowDialog() == DialogResult.OK)
            {
                // Export en xls
                ExportExcel export = new ExportExcel();
                // The export receives the whole visit list, not only the selected visit. It uses
                // the parameter values as they are at click time, even if they have not been
                // applied yet.
                export.Export(fichier.FileName, parametres.PasDeTemps, parametres.FiltreHauteFrequence,
                    parametres.FiltreBasseFrequence, parametres.IsNormalisationActif, parametres.SeuilNbDecimales,
                    parametres.Dephasage, visites);
                // The message is shown after Export returns. If Export throws, the exception
                // propagates from this handler and no message appears.
                MessageBox.Show("La fichier à été enregistré à l'emplacement " + fichier.FileName);
            }
            else
            {
                MessageBox.Show("L'enregistrement a été annulé");
            }
        }

        /**
         * Evénement sur le survol de la souris.
         * 
         */
        private void PanelCalcul_MouseHover(object sender, EventArgs e)
        {
            // The hint is shown on every hover over the button panel, whether or not the threshold
            // is active.
            tooltipCalcul.Show("Nécéssite d'avoir activé le seuil pour fonctionner", parametresPanelBoutons);
        }

        /**
         * Initialise la liste des visites.
         * 
         */
        private void InitListeVisites()
        {
            // ObjectListView reads each column's AspectName as a property name on the row object.
            // Each name must therefore match a Visite property, and renaming such a property
            // leaves its column blank.
            OLVColumn olvAuge = new OLVColumn
            {
                Text = "Auge",
                AspectName = "Auge",
                Width = 40
            };
            OLVColumn olvAnimal = new OLVColumn
            {
                Text = "Animal",
                AspectName = "Animal",
                Width = 45
            };
            OLVColumn olvDate = new OLVColumn
            {
                Text = "Date",
                AspectName = "DateLabel",
                Width = 70
            };
            OLVColumn olvHeureDebut = new OLVColumn
            {
                Text = "Début",
                AspectName = "HeureDebutLabel",
                Width = 60
            };
            OLVColumn olvHeureFin = new OLVColumn
            {
                Text = "Fin",
                AspectName = "HeureFinLabel",
                Width = 60
            };
            OLVColumn olvDuree = new OLVColumn
            {
                Text = "Durée",
                AspectName = "DureeVisiteLabel",
                Width = 60
            };
            OLVColumn olvSeuil = new OLVColumn
            {
                Text = "Seuil",
                AspectName = "Seuil",
                Width = 60
            };
            OLVColumn olvNbMaxLocaux = new OLVColumn
            {
                Text = "Nb max locaux",
                AspectName = "NbMaxLocaux",
                Width = 60
            };
            OLVColumn olvJaccard = new OLVColumn
            {
                Text = "Jaccard",
                AspectName = "IndiceJaccardLabel",
                Width = 60
            };
            OLVColumn olvFrequenceVideo = new OLVColumn
            {
                Text = "Fréqu. vidéo",
                AspectName = "FrequenceVideoLabel",
                Width = 60
            };
            OLVColumn olvFrequenceSeuil = new OLVColumn
            {
                Text = "Fréqu. seuil",
                AspectName = "FrequenceSeuilLabel",
                Width = 60
            };
            OLVColumn olvPourcentageVideo = new OLVColumn
            {
                Text = "% vidéo",
                AspectName = "PourcentageVideoLabel",
                Width = 60
            };
            OLVColumn olvPourcentageSeuil = new OLVColumn
            {
                Text = "% seuil",
                AspectName = "PourcentageSeuilLabel",
                Width = 60
            };

            // Récupérer les visites
            visites = VisitesService.GetVisites();
            // The array order sets the column order. Seuil frequency and percentage come before
            // their video counterparts, which differs from the order of declaration above. The
            // visits list is loaded once, here, and is shared with the export and the bulk index
            // computation.
            visitesOLV.Init(visites, new OLVColumn[] { olvAuge, olvAnimal, olvDate, olvHeureDebut, olvHeureFin, olvDuree, olvSeuil, olvNbMaxLocaux, olvJaccard, olvFrequenceSeuil, olvFrequenceVideo, olvPourcentageSeuil, olvPourcentageVideo});
        }

        /**
         * Evénement lors de la sélection d'une visite.
         * 
         */
        private void SelectionVisite(bool calculerFiltresEtIndices = false)
        {
            // The wait cursor is reset at the end of the method, including when no visit is
            // selected.
            Cursor.Current = Cursors.WaitCursor;

            // Récupère la visite sélectionné dans la liste
            var visite = visitesOLV.SelectedObject as Visite;

            // The cast with as gives null when nothing is selected or the selected object is not a
            // Visite. In that case the whole block is skipped.
            if (visite != null)
            {
                // Filtres

                // Pas de temps
                bool pasDeTemps = parametresCheckBoxPasDeTemps.Checked;
                // Each indicator mirrors the checkbox state at the time of this call. The value
                // label is hidden and its text cleared when its step is off.
                parametresCochePasDeTemps.Visible = pasDeTemps;
                parametresLabelValeurPasDeTemps.Visible = pasDeTemps;
                parametresLabelValeurPasDeTemps.Text = pasDeTemps ? parametres.PasDeTemps.ToString() : "";

                // Filtre Haute fréquence
                bool filtreHaute = parametresCheckBoxFiltreHauteFrequence.Checked;
                parametresCocheFiltreHauteFrequence.Visible = filtreHaute;
                parametresLabelValeurFiltreHaute.Visible = filtreHaute;
                parametresLabelValeurFiltreHaute.Text = filtreHaute ? parametres.FiltreHauteFrequence.ToString() : "";

                // Filtre Basse Fréquence
                bool filtreBasse = parametresCheckBoxFiltreBasseFrequence.Checked;
                parametresCocheFiltreBasseFrequence.Visible = filtreBasse;
                parametresLabelValeurFiltreBasseFrequence.Visible = filtreBasse;
                parametresLabelValeurFiltreBasseFrequence.Text = filtreBasse ? parametres.FiltreBasseFrequence.ToString() : "";

                // Normalisation
                parametresCocheNormalisation.Visible = parametresCheckBoxNormalisation.Checked;

                // Seuil
                bool seuil = parametresCheckBoxSeuil.Checked;
                // The threshold row controls five indicators at once: the tick, the decimal count,
                // the min and max, and the local-maximum window.
                parametresCocheSeuil.Visible = seuil;
                parametresLabelValeurSeuilNbDecimales.Visible = seuil;
                parametresLabelValeurSeuilMin.Visible = seuil;
                parametresLabelValeurSeuilMax.Visible = seuil;
                parametresLabelValeurSeuilFenetreCalculMaxLocaux.Visible = seuil;
                parametresLabelValeurSeuilNbDecimales.Text = seuil ? parametres.SeuilNbDecimales.ToString() : "";
                parametresLabelValeurSeuilMin.Text = seuil ? parametres.SeuilMin.ToString() : "";
                parametresLabelValeurSeuilMax.Text = seuil ? parametres.SeuilMax.ToString() : "";
                parametresLabelValeurSeuilFenetreCalculMaxLocaux.Text = seuil ? parametres.FenetreCalculMaxLocaux.ToString() : "";

                // Calculer les filtres et les indices
                if (calculerFiltresEtIndices)
                {
                    // Récupérer les données et appliquer les filtres
                    VisitesService.RecupererDonnees(visite, parametres);

                    // Afficher le seuil
                    visiteSeuilValeur.Text = visite.Seuil.ToString();

                    // Calculer les indices
                    CalculerIndices(visite);
                    // UpdateObject refreshes only this visit's row, so its new index values show
                    // without rebuilding the whole list.
                    visitesOLV.UpdateObject(visite);
                }

                // Sélectionner les données de la période sélectionnée

                // Période
                DateTime dateDebut = visite.DateHeureDebut.AddMinutes(parametres.DecalageDansVisite);
                // The window is counted in minutes from the visit start. For example, a start at
                // 10:00 with an offset of 15 and an interval of 5 gives the window 10:15 to 10:20.
                DateTime dateFin = visite.DateHeureDebut.AddMinutes(parametres.DecalageDansVisite + parametres.IntervalleDeTemps);

                // Video brut (avec cabane)
                Dictionary<DateTime, int> donneesVideo = visite.GetDonneesVideoPeriode(dateDebut, dateFin);

                // Rapides sans filtres
                List<RapidObject> donneesSFiltres = visite.GetRapidsSansFiltresPeriode(dateDebut, dateFin);

                // Rapides avec filtres
                List<RapidObject> donneesAFiltres = visite.GetRapidsAvecFiltresPeriode(dateDebut, dateFin);

                // Données du seuil
                Dictionary<DateTime, int> donneesSeuil = visite.GetDonneesSeuilPeriode(dateDebut, dateFin);
                
                // Max locaux
                List<RapidObject> maxLocaux = visite.GetMaxLocauxPeriode(dateDebut, dateFin);

                // Dessiner le graphique
                DessinerGraphique(donneesVideo, donneesSFiltres, donneesAFiltres, donneesSeuil, maxLocaux,
                    dateDebut, dateFin,
                    visite.MinPoidsRapidSansFiltres, visite.MaxPoidsRapidSansFiltres,
                    visite.MinPoidsRapidAvecFiltres, visite.MaxPoidsRapidAvecFiltres);
            }

            Cursor.Current = Cursors.Default;
        }

        /**
         * Calcule les indices pour une visite donnée.
         * 
         */
        private void CalculerIndices(Visite visite)
        {
            // Transformer les objets en booléen
            var visiteVideo = visite.DonneesVideo.ToDictionary(d => d.Key, d => d.Value != 0);
            // Video and threshold samples are reduced to booleans, with any non-zero value
            // counting as true. For example, the values 0, 1 and 2 give false, true, true.
            var seuil = visite.DonneesSeuil.ToDictionary(d => d.Key, d => d.Value != 0);

            // Transformer en liste
            var visiteVideoList = visiteVideo.Values.ToList();
            // These lists drop the timestamps. Frequency and percentage work only on the sequence
            // of flags, while the Jaccard index gets the keyed maps.
            var seuilList = seuil.Values.ToList();

            // Calculer et afficher les indices
            visite.IndiceJaccard = Math.Round(CalculIndices.IndiceJaccard(visiteVideo, seuil), 2);
            // Each index is rounded to two decimals for display, for example 0.4567 becomes 0.46.
            // The frequency computation also receives the current time step.
            visite.FrequenceVideo = Math.Round(CalculIndices.FrequenceTrueMinutes(visiteVideoList, parametres.PasDeTemps), 2);
            visite.FrequenceSeuil = Math.Round(CalculIndices.FrequenceTrueMinutes(seuilList, parametres.PasDeTemps), 2);
            visite.PourcentageVideo = Math.Round(CalculIndices.PourcentageTrue(visiteVideoList), 2);
            visite.PourcentageSeuil = Math.Round(CalculIndices.PourcentageTrue(seuilList), 2);
        }

        /**
         * Calcule les indices pour toutes les visites.
         * 
         */
        private void CalculerIndices()
        {
            // Calculer les indices et les afficher
            foreach (var visite in visites)
            {
                // Récupérer les données correspondant à chaque visite
                VisitesService.RecupererDonnees(visite, parametres);

                // Calculer les indices
                CalculerIndices(visite);
            }
        }
    }
}
