using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

using WelmeNo.src.util;

namespace WelmeNo.src.form
{
    /// <summary>
    /// Modal window that runs one job on a BackgroundWorker. It closes itself when the job ends,
    /// and ValeurRetourTraitement holds the job's return value, or false if the job never ran.
    /// </summary>
    public class ProgressBarForm : Form {
        private Func<BackgroundWorker, bool> traitement;
        public bool ValeurRetourTraitement { get; private set; }

        public Stopwatch Chronometre { get; private set; }
        private int nbElementsTraitement;
        private long nbUnitesTraitement;
        private int nbEtapesTraitement;

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel panel;
        private Label labelElementsRestants;
        private Label labelTempsEcoule;
        private Button boutonAnnuler;
        private Label labelElementsRestantsValeur;
        private Label labelTempsEcouleValeur;
        private ProgressBar progressBar;
        private BackgroundWorker backgroundWorker;
        private Label labelTempsRestant;
        private Label labelTempsRestantValeur;

        /// <param name="traitement">Méthode contenant le traitement à exécuter</param>
        /// <param name="isTraitementAnnulable">
        /// Spécifie si le traitement peut être annulé pendant son exécution.
        /// Si TRUE, le parametre BackgroundWorker de la méthode <paramref name="traitement"/>
        /// possèdera une propriété CancellationPending utilisable
        /// </param>
        /// <param name="nbElementsTraitement">
        /// Nombre d'éléments dans le traitement (eg. nombre de fichiers à importer).
        /// </param> 
        /// <param name="nbUnitesTraitement">
        /// Nombre d'unités du traitement à réaliser (eg. taille en octets du fichier en cours).
        /// Utilisé pour calculer le temps restant.
        /// </param>  
        /// <param name="nbEtapesTraitement">Nombre d'étapes du traitement</param>
        /// <param name="titre">Titre de la fenêtre</param>
        public ProgressBarForm(Func<BackgroundWorker, bool> traitement, bool isTraitementAnnulable,
            int nbElementsTraitement, long nbUnitesTraitement, int nbEtapesTraitement, string titre) {
            InitializeComponent();

            // Initialise les valeurs
            this.traitement = traitement;
            this.nbElementsTraitement = nbElementsTraitement;
            this.nbUnitesTraitement = nbUnitesTraitement;
            this.nbEtapesTraitement = nbEtapesTraitement;
            if (!string.IsNullOrWhiteSpace(titre))
            {
                Text = titre;
            }

            // Ajustemnet de portions de l'interface selon les paramètres
            backgroundWorker.WorkerSupportsCancellation = isTraitementAnnulable;
            if (!isTraitementAnnulable) {
                Utilitaire.HideRow(panel, boutonAnnuler);
                // 40 matches the absolute height of the cancel button row.
                Height -= 40; // Réduit la hauteur de la fenêtre pour supprimer l'espace vide
            }
            if (nbElementsTraitement > 0) {
                // Met à jour la longueur de la <progressBar>
                progressBar.Maximum = nbElementsTraitement * nbEtapesTraitement;
            } else {
                Utilitaire.HideRow(panel, labelTempsEcoule);
                Utilitaire.HideRow(panel, labelElementsRestants);
                // 60 matches the two hidden 30-pixel rows. The remaining-time row stays visible.
                Height -= 60; // Réduit la hauteur de la fenêtre pour supprimer l'espace vide
            }

            // Réinitialise les informations d'avancement sur l'interface
            ProgressionTraitement(0, new long[3]);

            progressBar.Select();
            // The job starts from the constructor, so it may already be running before the form is
            // shown.
            backgroundWorker.RunWorkerAsync();
        }

        #region EVENT HANDLING
        /// <summary>
        /// Evènement déclenché lorsque le traitement démarre
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e) {
            LancementTraitement();
        }

        /// <summary>
        /// Evènement déclenché lorsque la méthode ReportProgress() du <paramref name="backgroundWorker"/> du traitement est appellée
        /// </summary>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            // The job must pass a long[3] as UserState and a ProgressPercentage between 0 and
            // progressBar.Maximum, otherwise the cast or the Value setter throws. When there are
            // elements, Maximum is elements × steps, so this value is a step count rather than a
            // percentage.
            ProgressionTraitement(e.ProgressPercentage, (long[])e.UserState);
        }

        /// <summary>
        /// Evènement déclenché lorsque le bouton Annuler est cliqué
        /// </summary>
        private void boutonAnnuler_Click(object sender, EventArgs e) {
            AnnulationTraitement();
        }

        /// <summary>
        /// Evènement déclenché lorsque le traitement est terminé
        /// Le programme change de fenêtre.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            if (e.Error != null) {
                AfficheurMessage.Instance.AfficherMessageErreur(e.Error.Message);
            }
            FinTraitement();
        }
        #endregion

        /// <summary>
        /// Démarre le traitement
        /// </summary>
        private void LancementTraitement() {
            // With no job, nothing runs, but the completion event still fires and the window
            // closes with ValeurRetourTraitement left false.
            if (traitement != null) {
                Chronometre = new Stopwatch();
                Chronometre.Start();
                // This runs on the worker thread. An exception thrown by the job goes to the
                // completion event's Error property, whose message is then shown.
                ValeurRetourTraitement = traitement(backgroundWorker);
            }
        }

        /// <summary>
        /// Annulation du traitement
        /// </summary>
        private void AnnulationTraitement() {
            DialogResult valeurRetourMsgBox = AfficheurMessage.Instance.AfficherMessageAvertissementChoix(
                    "Êtes-vous sûr de vouloir annuler le traitement ?", MessageBoxButtons.YesNo);
            if (valeurRetourMsgBox.Equals(DialogResult.Yes)) {
                // This only sets CancellationPending. The job must poll it and return, and the
                // window stays open until it does.
                backgroundWorker.CancelAsync();
                boutonAnnuler.Text = "ANNULATION EN COURS...";
            }
            // Focus goes back to the progress bar so the button does not keep it.
            progressBar.Select();
        }

        /// <summary>
        /// Met à jour l'avancement du traitement sur la fenêtre
        /// </summary>
        /// <param name="pourcentageTraitement">Nombre entier représentant le pourcentage d'avancement du traitement</param>
        /// <param name="parametres">
        /// Tableau de longueur 3
        /// [nbElementsTraites, nbUnitesTraitees, nbErreurs]
        /// </param>
        private void ProgressionTraitement(int pourcentageTraitement, long[] parametres) {
            // Met à jour la barre de chargement
            progressBar.Value = pourcentageTraitement;
            // Met à jour les éléments restants,le temps restant et écoulé, et éventuellement le nombre d'erreurs
            if (nbElementsTraitement > 0) {
                long nbElementsTraites = parametres[0];
                long nbUnitesTraitees = parametres[1];
                long nbErreurs = parametres[2];
                // Met à jour le nb d'éléments restants
                int nbElementsRestants = nbElementsTraitement - (int)nbElementsTraites;
                labelElementsRestantsValeur.Text = string.Format("{0} / {1}",
                    nbElementsRestants, nbElementsTraitement);
                if (nbErreurs > 0) {
                    labelElementsRestantsValeur.Text += string.Format(" ({0} erreur{1})",
                        nbErreurs, (nbErreurs > 1 ? "s" : ""));
                }

                // Chronometre is still null during the first call from the constructor, because
                // that call happens before the worker starts.
                if (Chronometre != null) {
                    // Met à jour le temps écoulé
                    labelTempsEcouleValeur.Text = Utilitaire.FormatTimeSpan(Chronometre.Elapsed, false);
                    // This check avoids a division by zero. Until a unit is processed, the
                    // previous estimate stays on screen.
                    if (nbUnitesTraitees > 0) {
                        // Met à jour le temps restant
                        long diffTicks = (nbUnitesTraitement - nbUnitesTraitees) * Chronometre.Elapsed.Ticks / nbUnitesTraitees;
                        labelTempsRestantValeur.Text = Utilitaire.FormatTimeSpan(new TimeSpan(diffTicks), true);
                    }
                }
            }
        }

        /// <summary>
        /// Méthode appelée à la fin du traitement
        /// </summary>
        private void FinTraitement() {
            if (Chronometre != null) {
                Chronometre.Stop();
            }
            // ControlBox is off, so there is no close button. The window closes here when the job
            // ends.
            Close();
        }

        #region GENERATED CODE
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.panel = new System.Windows.Forms.TableLayoutPanel();
            this.labelElementsRestants = new System.Windows.Forms.Label();
            this.labelTempsEcoule = new System.Windows.Forms.Label();
            this.boutonAnnuler = new System.Windows.Forms.Button();
            this.labelElementsRestantsValeur = new System.Windows.Forms.Label();
            this.labelTempsEcouleValeur = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.labelTempsRestant = new System.Windows.Forms.Label();
            this.labelTempsRestantValeur = new System.Windows.Forms.Label();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.ColumnCount = 2;
            this.panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.panel.Controls.Add(this.labelElementsRestants, 0, 1);
            this.panel.Controls.Add(this.labelTempsEcoule, 0, 2);
            this.panel.Controls.Add(this.boutonAnnuler, 0, 4);
            this.panel.Controls.Add(this.labelElementsRestantsValeur, 1, 1);
            this.panel.Controls.Add(this.labelTempsEcouleValeur, 1, 2);
            this.panel.Controls.Add(this.progressBar, 0, 0);
            this.panel.Controls.Add(this.labelTempsRestant, 0, 3);
            this.panel.Controls.Add(this.labelTempsRestantValeur, 1, 3);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.RowCount = 5;
            this.panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.panel.Size = new System.Drawing.Size(584, 161);
            this.panel.TabIndex = 0;
            // 
            // labelElementsRestants
            // 
            this.labelElementsRestants.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelElementsRestants.AutoSize = true;
            this.labelElementsRestants.Location = new System.Drawing.Point(193, 39);
            this.labelElementsRestants.Name = "labelElementsRestants";
            this.labelElementsRestants.Size = new System.Drawing.Size(96, 13);
            this.labelElementsRestants.TabIndex = 0;
            this.labelElementsRestants.Text = "Élements restants :";
            // 
            // labelTempsEcoule
            // 
            this.labelTempsEcoule.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelTempsEcoule.AutoSize = true;
            this.labelTempsEcoule.Location = new System.Drawing.Point(209, 69);
            this.labelTempsEcoule.Name = "labelTempsEcoule";
            this.labelTempsEcoule.Size = new System.Drawing.Size(80, 13);
            this.labelTempsEcoule.TabIndex = 1;
            this.labelTempsEcoule.Text = "Temps écoulé :";
            // 
            // boutonAnnuler
            // 
            this.boutonAnnuler.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel.SetColumnSpan(this.boutonAnnuler, 2);
            this.boutonAnnuler.Location = new System.Drawing.Point(209, 129);
            this.boutonAnnuler.Name = "boutonAnnuler";
            this.boutonAnnuler.Size = new System.Drawing.Size(166, 23);
            this.boutonAnnuler.TabIndex = 2;
            this.boutonAnnuler.Text = "Annuler";
            this.boutonAnnuler.UseVisualStyleBackColor = true;
            this.boutonAnnuler.Click += new System.EventHandler(this.boutonAnnuler_Click);
            // 
            // labelElementsRestantsValeur
            // 
            this.labelElementsRestantsValeur.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelElementsRestantsValeur.AutoSize = true;
            this.labelElementsRestantsValeur.Location = new System.Drawing.Point(295, 39);
            this.labelElementsRestantsValeur.Name = "labelElementsRestantsValeur";
            this.labelElementsRestantsValeur.Size = new System.Drawing.Size(0, 13);
            this.labelElementsRestantsValeur.TabIndex = 3;
            // 
            // labelTempsEcouleValeur
            // 
            this.labelTempsEcouleValeur.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTempsEcouleValeur.AutoSize = true;
            this.labelTempsEcouleValeur.Location = new System.Drawing.Point(295, 69);
            this.labelTempsEcouleValeur.Name = "labelTempsEcouleValeur";
            this.labelTempsEcouleValeur.Size = new System.Drawing.Size(0, 13);
            this.labelTempsEcouleValeur.TabIndex = 4;
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel.SetColumnSpan(this.progressBar, 2);
            this.progressBar.Location = new System.Drawing.Point(3, 4);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(578, 23);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar.TabIndex = 0;
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // labelTempsRestant
            // 
            this.labelTempsRestant.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelTempsRestant.AutoSize = true;
            this.labelTempsRestant.Location = new System.Drawing.Point(209, 99);
            this.labelTempsRestant.Name = "labelTempsRestant";
            this.labelTempsRestant.Size = new System.Drawing.Size(80, 13);
            this.labelTempsRestant.TabIndex = 5;
            this.labelTempsRestant.Text = "Temps restant :";
            // 
            // labelTempsRestantValeur
            // 
            this.labelTempsRestantValeur.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTempsRestantValeur.AutoSize = true;
            this.labelTempsRestantValeur.Location = new System.Drawing.Point(295, 99);
            this.labelTempsRestantValeur.Name = "labelTempsRestantValeur";
            this.labelTempsRestantValeur.Size = new System.Drawing.Size(0, 13);
            this.labelTempsRestantValeur.TabIndex = 6;
            // 
            // ProgressBarForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 161);
            this.ControlBox = false;
            this.Controls.Add(this.panel);
            this.Name = "ProgressBarForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Traitement en cours...";
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
