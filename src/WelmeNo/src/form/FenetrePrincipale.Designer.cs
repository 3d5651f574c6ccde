using WelmeNo.Properties;
using WelmeNo.src.util;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using WelmeNo.src.objects;

namespace WelmeNo.src.form
{
    /**
     * Fenêtre principale.
     * 
     */
    partial class FenetrePrincipale
    {
        // Conteneur des composants
        private System.ComponentModel.IContainer components = null;

        // Splitter
        private SplitContainer splitContainer;

        // Panel de gauche de sélection/filtres
        private GroupBox parametresGroupBox;

        private TableLayoutPanel selectionPanel;
        private TableLayoutPanel parametresPanel;
        private TableLayoutPanel parametresSeuilPanel1;
        private TableLayoutPanel parametresSeuilPanel2;
        private CheckBox parametresCheckBoxPasDeTemps;
        private CheckBox parametresCheckBoxFiltreHauteFrequence;
        private CheckBox parametresCheckBoxFiltreBasseFrequence;
        private CheckBox parametresCheckBoxNormalisation;
        private CheckBox parametresCheckBoxSeuil;
        private Label parametresLabelSeuilNbDecimales;
        private Label parametresLabelSeuilMinMax;
        private Label parametresLabelSeuilFenetreCalculMaxLocaux;
        private TextBox parametresTextBoxPasDeTemps;
        private TextBox parametresTextBoxFiltreHauteFrequence;
        private TextBox parametresTextBoxFiltreBasseFrequence;
        private TextBox parametresTextBoxSeuilNbDecimales;
        private TextBox parametresTextBoxSeuilMin;
        private TextBox parametresTextBoxSeuilMax;
        private TextBox parametresTextBoxSeuilFenetreCalculMaxLocaux;
        private PictureBox parametresCochePasDeTemps;
        private PictureBox parametresCocheFiltreHauteFrequence;
        private PictureBox parametresCocheFiltreBasseFrequence;
        private PictureBox parametresCocheNormalisation;
        private PictureBox parametresCocheSeuil;
        private Label parametresLabelValeurPasDeTemps;
        private Label parametresLabelValeurFiltreHaute;
        private Label parametresLabelValeurFiltreBasseFrequence;
        private Label parametresLabelValeurSeuilNbDecimales;
        private Label parametresLabelValeurSeuilMin;
        private Label parametresLabelValeurSeuilMax;
        private Label parametresLabelValeurSeuilFenetreCalculMaxLocaux;
        private TableLayoutPanel parametresPanelBoutons;
        private Button parametresBoutonAppliquer;
        private Button parametresBoutonCalculerIndices;
        private MyObjectListView visitesOLV;

        // Panel de droite des visites et des graphiques
        private TableLayoutPanel visitePanelGraphes;

        private Panel visiteDephasagePanel;
        private Button visiteDephasageBoutonMoins;
        private Button visiteDephasageBoutonPlus;
        private NumericUpDown visiteDephasageValeur;
        private Label visiteDephasageLabel;
        private Panel visiteIntervallePanel;
        private NumericUpDown visiteIntervalleValeur;
        private Button visiteIntervalleBoutonMoins;
        private Button visiteIntervalleBoutonPlus;
        private Label visiteIntervalleLabel;
        private Label visiteIntervalleValeurLabel;
        private Label visiteDecalageLabel;
        private Label visiteDecalageValeurLabel;
        private Button visiteDecalageBoutonPlus;
        private Button visiteDecalageBoutonMoins;
        private NumericUpDown visiteDecalageValeur;
        private Label visiteDephasageValeurLabel;
        private Button visiteBoutonExporter;
        private Label visiteSeuilLabel;
        private Label visiteSeuilValeur;
        public System.Windows.Forms.DataVisualization.Charting.Chart visiteChart;
        
        // Boite de dialogue
        private SaveFileDialog SavePathExport;

        /**
         * Méthode appelée pour libérer les ressources après la fermeture de la fenêtre.
         * 
         */
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /**
         * Dessine le graphique spécifié
         * 
         * @param Dictionary<DateTime, int> donneesVideo
         * @param List<RapidObject> rapidSansFiltres
         * @param List<RapidObject> rapidsAvecFiltres
         * @param Dictionary<DateTime, int> donneesSeuil
         * @param List<RapidObject> maxLocaux
         * @param DateTime minDate
         * @param DateTime maxDate
         * @param double minPoidsSansFiltres
         * @param double maxPoidsSansFiltres
         * @param double minPoidsAvecFiltres
         * @param double maxPoidsAvecFiltres
         * 
         */
        private void DessinerGraphique(Dictionary<DateTime, int> donneesVideo,
            List<RapidObject> rapidSansFiltres, List<RapidObject> rapidsAvecFiltres,
            Dictionary<DateTime, int> donneesSeuil, List<RapidObject> maxLocaux,
            DateTime minDate, DateTime maxDate,
            double minPoidsSansFiltres, double maxPoidsSansFiltres, double minPoidsAvecFiltres, double maxPoidsAvecFiltres)
        {
            // Arrondir les min et max à 2 décimales pour l'affichage
            double minPoidsS = Math.Round(minPoidsSansFiltres, 2);
            double maxPoidsS = Math.Round(maxPoidsSansFiltres, 2);
            double minPoidsA = Math.Round(minPoidsAvecFiltres, 2);
            double maxPoidsA = Math.Round(maxPoidsAvecFiltres, 2);

            // Zones dans la chart
            var donneesBrutesChart = visiteChart.ChartAreas[0];
            var donneesFiltresChart = visiteChart.ChartAreas[1];

            // Series (définies dans le visuel de la chart)
            var donneesSFiltresChart = visiteChart.Series[0];
            var donneesSFiltresVideo = visiteChart.Series[1];
            var donneesAFiltresChart = visiteChart.Series[2];
            var donneesAFiltresVideo = visiteChart.Series[3];
            var seuilSerie = visiteChart.Series[4];
            var maxSerie = visiteChart.Series[5];

            // Mise en forme de l'axe des X de la chart des données brutes
            donneesBrutesChart.AxisX.Interval = 1;
            donneesBrutesChart.AxisX.IntervalOffset = 1;
            donneesBrutesChart.AxisX.IntervalType = DateTimeIntervalType.Minutes;
            donneesBrutesChart.AxisX.LabelStyle.Angle = -45;
            donneesBrutesChart.AxisX.LabelStyle.Format = "HH:mm:ss";
            donneesBrutesChart.AxisX.MajorGrid.LineColor = Color.DarkGray;
            donneesBrutesChart.AxisX.Maximum = maxDate.ToOADate();
            donneesBrutesChart.AxisX.Minimum = minDate.ToOADate();
            donneesBrutesChart.AxisY.IsStartedFromZero = false;
            donneesBrutesChart.AxisY.MajorGrid.LineColor = Color.DarkGray;
            donneesBrutesChart.AxisY.Maximum = maxPoidsS;
            donneesBrutesChart.AxisY.Minimum = minPoidsS;

            // Données brutes sans filtres
            donneesSFiltresChart.Points.Clear();
            if (rapidSansFiltres != null)
            {
                foreach (var rapide in rapidSansFiltres)
                {
                    donneesSFiltresChart.Points.AddXY(rapide.DateHeureDephasage, Math.Round(rapide.Poids, 2));
                }
            }

            // Données vidéo
            donneesSFiltresVideo.Points.Clear();
            if (donneesVideo != null)
            {
                foreach (var dvideo in donneesVideo)
                {
                    donneesSFiltresVideo.Points.AddXY(dvideo.Key, dvideo.Value);
                }

                // Remplacer le 1 pour le faire correspondre au poids max
                foreach (var dvideo in donneesSFiltresVideo.Points)
                {
                    dvideo.YValues[0] = dvideo.YValues[0] == 1 ? maxPoidsS : minPoidsS;
                }
            }

            // Mise en forme de l'axe des X de la chart des données filtrés
            donneesFiltresChart.AxisX.Interval = 1;
            donneesFiltresChart.AxisX.IntervalOffset = 1;
            donneesFiltresChart.AxisX.IntervalType = DateTimeIntervalType.Minutes;
            donneesFiltresChart.AxisX.LabelStyle.Angle = -45;
            donneesFiltresChart.AxisX.LabelStyle.Format = "HH:mm:ss";
            donneesFiltresChart.AxisX.MajorGrid.LineColor = Color.DarkGray;
            donneesFiltresChart.AxisX.Maximum = maxDate.ToOADate();
            donneesFiltresChart.AxisX.Minimum = minDate.ToOADate();
            donneesFiltresChart.AxisY.InterlacedColor = Color.DarkGray;
            donneesFiltresChart.AxisY.IsStartedFromZero = false;
            donneesFiltresChart.AxisY.MajorGrid.LineColor = Color.DarkGray;
            donneesFiltresChart.AxisY.Maximum = maxPoidsA;
            donneesFiltresChart.AxisY.Minimum = parametres.IsSeuilActif ? -1 : minPoidsA;


            // Données brutes avec filtres
            donneesAFiltresChart.Points.Clear();
            if (rapidsAvecFiltres != null)
            {
                foreach (var rapide in rapidsAvecFiltres)
                {
                    donneesAFiltresChart.Points.AddXY(rapide.DateHeureDephasage, Math.Round(rapide.Poids, 2));
                }
            }

            // Données vidéo
            donneesAFiltresVideo.Points.Clear();
            if (donneesVideo != null)
            {
                foreach (var dvideo in donneesVideo)
                {
                    donneesAFiltresVideo.Points.AddXY(dvideo.Key, dvideo.Value);
                }

                // Remplacer le 1 pour le faire correspondre au poids max
                foreach (var dvideo in donneesAFiltresVideo.Points)
                {
                    dvideo.YValues[0] = dvideo.YValues[0] == 1 ? maxPoidsA : minPoidsA;
                }
            }

            // Données du seuil
            seuilSerie.Points.Clear();
            maxSerie.Points.Clear();
            if (parametres.IsSeuilActif && donneesSeuil != null)
            {
                foreach (var dseuil in donneesSeuil)
                {
                    seuilSerie.Points.AddXY(dseuil.Key, dseuil.Value);
                }

                // Max locaux
                if (maxLocaux != null)
                {
                    foreach (var maxLocal in maxLocaux)
                    {
                        maxSerie.Points.AddXY(maxLocal.DateHeureDephasage, Math.Round(maxLocal.Poids, 2));
                    }
                }
            }

            // Aligner les 2 graphiques sur la même zone
            donneesFiltresChart.AlignWithChartArea = "ChartArea1";

            // Redessiner le graphique
            visiteChart.Invalidate();
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FenetrePrincipale));

            // 
            // Splitter
            // 
            this.splitContainer = new System.Windows.Forms.SplitContainer();

            //
            // ** Panel des filtres **
            //
            this.parametresGroupBox = new System.Windows.Forms.GroupBox();

            // Panel principal des paramètres
            this.parametresPanel = new System.Windows.Forms.TableLayoutPanel();
            //
            // Checkboxs des filtres
            //
            this.parametresCheckBoxPasDeTemps = new System.Windows.Forms.CheckBox();
            this.parametresTextBoxSeuilMin = new System.Windows.Forms.TextBox();
            this.parametresCheckBoxFiltreHauteFrequence = new System.Windows.Forms.CheckBox();
            this.parametresCheckBoxFiltreBasseFrequence = new System.Windows.Forms.CheckBox();
            this.parametresCheckBoxNormalisation = new System.Windows.Forms.CheckBox();
            this.parametresTextBoxPasDeTemps = new System.Windows.Forms.TextBox();
            this.parametresTextBoxFiltreHauteFrequence = new System.Windows.Forms.TextBox();
            this.parametresTextBoxFiltreBasseFrequence = new System.Windows.Forms.TextBox();
            this.parametresTextBoxSeuilNbDecimales = new System.Windows.Forms.TextBox();
            // Coches
            this.parametresCochePasDeTemps = new System.Windows.Forms.PictureBox();
            this.parametresCocheFiltreHauteFrequence = new System.Windows.Forms.PictureBox();
            this.parametresCocheFiltreBasseFrequence = new System.Windows.Forms.PictureBox();
            this.parametresCocheNormalisation = new System.Windows.Forms.PictureBox();
            this.parametresCocheSeuil = new System.Windows.Forms.PictureBox();
            // Labels des valeurs des filtres
            this.parametresLabelValeurPasDeTemps = new System.Windows.Forms.Label();
            this.parametresLabelValeurFiltreHaute = new System.Windows.Forms.Label();
            this.parametresLabelValeurFiltreBasseFrequence = new System.Windows.Forms.Label();
            this.parametresLabelValeurSeuilNbDecimales = new System.Windows.Forms.Label();
            // Panel des boutons appliquer/calculer
            this.parametresPanelBoutons = new System.Windows.Forms.TableLayoutPanel();
            this.parametresBoutonAppliquer = new System.Windows.Forms.Button();
            this.parametresBoutonCalculerIndices = new System.Windows.Forms.Button();

            // Panel pour le calcul du seuil
            this.parametresSeuilPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.parametresCheckBoxSeuil = new System.Windows.Forms.CheckBox();
            this.parametresLabelSeuilNbDecimales = new System.Windows.Forms.Label();
            // Deuxième panel pour le seuil
            this.parametresSeuilPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.parametresLabelValeurSeuilMax = new System.Windows.Forms.Label();
            this.parametresLabelValeurSeuilMin = new System.Windows.Forms.Label();
            this.parametresTextBoxSeuilMax = new System.Windows.Forms.TextBox();
            this.parametresLabelSeuilMinMax = new System.Windows.Forms.Label();
            // Paramètre de la méthode du calcul des max locaux
            this.parametresLabelSeuilFenetreCalculMaxLocaux = new System.Windows.Forms.Label();
            this.parametresTextBoxSeuilFenetreCalculMaxLocaux = new System.Windows.Forms.TextBox();
            this.parametresLabelValeurSeuilFenetreCalculMaxLocaux = new System.Windows.Forms.Label();

            //
            // ** Panel des graphiques **
            //
            this.visitePanelGraphes = new System.Windows.Forms.TableLayoutPanel();
            this.visiteChart = new System.Windows.Forms.DataVisualization.Charting.Chart();

            //
            // Panel d'intervalle
            this.visiteIntervallePanel = new System.Windows.Forms.Panel();
            this.visiteDecalageLabel = new System.Windows.Forms.Label();
            this.visiteDecalageValeurLabel = new System.Windows.Forms.Label();
            this.visiteDecalageBoutonPlus = new System.Windows.Forms.Button();
            this.visiteDecalageBoutonMoins = new System.Windows.Forms.Button();
            this.visiteDecalageValeur = new System.Windows.Forms.NumericUpDown();
            this.visiteIntervalleValeurLabel = new System.Windows.Forms.Label();
            this.visiteIntervalleLabel = new System.Windows.Forms.Label();
            this.visiteIntervalleValeur = new System.Windows.Forms.NumericUpDown();
            this.visiteIntervalleBoutonMoins = new System.Windows.Forms.Button();
            this.visiteIntervalleBoutonPlus = new System.Windows.Forms.Button();

            // Panel de dephasage
            this.visiteDephasagePanel = new System.Windows.Forms.Panel();
            this.visiteSeuilValeur = new System.Windows.Forms.Label();
            this.visiteSeuilLabel = new System.Windows.Forms.Label();
            this.visiteBoutonExporter = new System.Windows.Forms.Button();
            this.visiteDephasageValeurLabel = new System.Windows.Forms.Label();
            this.visiteDephasageLabel = new System.Windows.Forms.Label();
            this.visiteDephasageValeur = new System.Windows.Forms.NumericUpDown();
            this.visiteDephasageBoutonMoins = new System.Windows.Forms.Button();
            this.visiteDephasageBoutonPlus = new System.Windows.Forms.Button();

            // Panel de visites
            this.selectionPanel = new System.Windows.Forms.TableLayoutPanel();
            this.visitesOLV = new WelmeNo.src.util.MyObjectListView();

            // Enregistrer le fichier
            this.SavePathExport = new System.Windows.Forms.SaveFileDialog();

            //
            // Début de l'initialisation
            //
            this.parametresGroupBox.SuspendLayout();
            this.parametresPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.parametresCochePasDeTemps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parametresCocheFiltreHauteFrequence)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parametresCocheFiltreBasseFrequence)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parametresCocheNormalisation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parametresCocheSeuil)).BeginInit();
            this.parametresPanelBoutons.SuspendLayout();
            this.parametresSeuilPanel1.SuspendLayout();
            this.parametresSeuilPanel2.SuspendLayout();
            this.visitePanelGraphes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.visiteChart)).BeginInit();
            this.visiteIntervallePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.visiteDecalageValeur)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.visiteIntervalleValeur)).BeginInit();
            this.visiteDephasagePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.visiteDephasageValeur)).BeginInit();
            this.selectionPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.visitesOLV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();

            // 
            // Splitter
            //
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.TabStop = false;
            // Panel 1 : Filtres
            this.splitContainer.Panel1.Controls.Add(this.selectionPanel);
            // Panel 2 : Données
            this.splitContainer.Panel2.Controls.Add(this.visitePanelGraphes);
            // Taille avant SplitterDistance : Mono applique la distance tout de suite, bornée par la taille courante
            this.splitContainer.Size = new System.Drawing.Size(1264, 611);
            this.splitContainer.SplitterDistance = 317;
            this.splitContainer.TabIndex = 0;

            //
            // ** Panel de Filtres **
            //
            // 
            // groupBoxParametres
            // 
            this.parametresGroupBox.AutoSize = true;
            this.parametresGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.parametresGroupBox.Controls.Add(this.parametresPanel);
            this.parametresGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.parametresGroupBox.Location = new System.Drawing.Point(3, 3);
            this.parametresGroupBox.Name = "parametresGroupBox";
            this.parametresGroupBox.Size = new System.Drawing.Size(311, 269);
            this.parametresGroupBox.TabIndex = 0;
            this.parametresGroupBox.TabStop = false;
            this.parametresGroupBox.Text = "Paramètres";

            // 
            //  parametresPanel
            // 
            this.parametresPanel.AutoSize = true;
            this.parametresPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.parametresPanel.ColumnCount = 4;
            this.parametresPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.parametresPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.parametresPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.parametresPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.parametresPanel.Controls.Add(this.parametresCheckBoxPasDeTemps, 0, 0);
            this.parametresPanel.Controls.Add(this.parametresTextBoxSeuilMin, 1, 5);
            this.parametresPanel.Controls.Add(this.parametresCheckBoxFiltreHauteFrequence, 0, 1);
            this.parametresPanel.Controls.Add(this.parametresCheckBoxFiltreBasseFrequence, 0, 2);
            this.parametresPanel.Controls.Add(this.parametresCheckBoxNormalisation, 0, 3);
            this.parametresPanel.Controls.Add(this.parametresTextBoxPasDeTemps, 1, 0);
            this.parametresPanel.Controls.Add(this.parametresTextBoxFiltreHauteFrequence, 1, 1);
            this.parametresPanel.Controls.Add(this.parametresTextBoxFiltreBasseFrequence, 1, 2);
            this.parametresPanel.Controls.Add(this.parametresTextBoxSeuilNbDecimales, 1, 4);
            this.parametresPanel.Controls.Add(this.parametresCochePasDeTemps, 2, 0);
            this.parametresPanel.Controls.Add(this.parametresCocheFiltreHauteFrequence, 2, 1);
            this.parametresPanel.Controls.Add(this.parametresCocheFiltreBasseFrequence, 2, 2);
            this.parametresPanel.Controls.Add(this.parametresCocheNormalisation, 2, 3);
            this.parametresPanel.Controls.Add(this.parametresCocheSeuil, 2, 4);
            this.parametresPanel.Controls.Add(this.parametresLabelValeurPasDeTemps, 3, 0);
            this.parametresPanel.Controls.Add(this.parametresLabelValeurFiltreHaute, 3, 1);
            this.parametresPanel.Controls.Add(this.parametresLabelValeurFiltreBasseFrequence, 3, 2);
            this.parametresPanel.Controls.Add(this.parametresLabelValeurSeuilNbDecimales, 3, 4);
            this.parametresPanel.Controls.Add(this.parametresPanelBoutons, 0, 7);
            this.parametresPanel.Controls.Add(this.parametresSeuilPanel1, 0, 4);
            this.parametresPanel.Controls.Add(this.parametresSeuilPanel2, 3, 5);
            this.parametresPanel.Controls.Add(this.parametresTextBoxSeuilMax, 2, 5);
            this.parametresPanel.Controls.Add(this.parametresLabelSeuilMinMax, 0, 5);
            this.parametresPanel.Controls.Add(this.parametresLabelSeuilFenetreCalculMaxLocaux, 0, 6);
            this.parametresPanel.Controls.Add(this.parametresTextBoxSeuilFenetreCalculMaxLocaux, 1, 6);
            this.parametresPanel.Controls.Add(this.parametresLabelValeurSeuilFenetreCalculMaxLocaux, 3, 6);
            this.parametresPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.parametresPanel.Location = new System.Drawing.Point(3, 16);
            this.parametresPanel.Name = "parametresPanel";
            this.parametresPanel.RowCount = 8;
            this.parametresPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.parametresPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.parametresPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.parametresPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.parametresPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.parametresPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.parametresPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.parametresPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.parametresPanel.Size = new System.Drawing.Size(305, 250);
            this.parametresPanel.TabIndex = 0;

            //
            // checkBoxPasDeTemps
            //
            this.parametresCheckBoxPasDeTemps.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.parametresCheckBoxPasDeTemps.AutoSize = true;
            this.parametresCheckBoxPasDeTemps.Location = new System.Drawing.Point(3, 6);
            this.parametresCheckBoxPasDeTemps.Name = "parametresCheckBoxPasDeTemps";
            this.parametresCheckBoxPasDeTemps.Size = new System.Drawing.Size(110, 17);
            this.parametresCheckBoxPasDeTemps.TabIndex = 1;
            this.parametresCheckBoxPasDeTemps.Text = "Pas de temps (s) :";
            this.parametresCheckBoxPasDeTemps.UseVisualStyleBackColor = true;
            this.parametresCheckBoxPasDeTemps.CheckedChanged += new System.EventHandler(this.checkBoxPasDeTemps_CheckedChanged);
            this.parametresTextBoxSeuilMin.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.parametresTextBoxSeuilMin.Location = new System.Drawing.Point(177, 155);
            this.parametresTextBoxSeuilMin.Name = "parametresTextBoxSeuilMin";
            this.parametresTextBoxSeuilMin.Size = new System.Drawing.Size(35, 20);
            this.parametresTextBoxSeuilMin.TabIndex = 9;
            this.parametresTextBoxSeuilMin.TextChanged += new System.EventHandler(this.textBoxSeuilMin_TextChanged);
            // 
            // checkBoxFiltreHauteFrequence
            // 
            this.parametresCheckBoxFiltreHauteFrequence.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.parametresCheckBoxFiltreHauteFrequence.AutoSize = true;
            this.parametresCheckBoxFiltreHauteFrequence.Location = new System.Drawing.Point(3, 36);
            this.parametresCheckBoxFiltreHauteFrequence.Name = "parametresCheckBoxFiltreHauteFrequence";
            this.parametresCheckBoxFiltreHauteFrequence.Size = new System.Drawing.Size(149, 17);
            this.parametresCheckBoxFiltreHauteFrequence.TabIndex = 2;
            this.parametresCheckBoxFiltreHauteFrequence.Text = "Filtre haute fréquence (s) :";
            this.parametresCheckBoxFiltreHauteFrequence.UseVisualStyleBackColor = true;
            this.parametresCheckBoxFiltreHauteFrequence.CheckedChanged += new System.EventHandler(this.checkBoxFiltreHauteFrequence_CheckedChanged);
            // 
            // checkBoxFiltreBasseFrequence
            // 
            this.parametresCheckBoxFiltreBasseFrequence.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.parametresCheckBoxFiltreBasseFrequence.AutoSize = true;
            this.parametresCheckBoxFiltreBasseFrequence.Location = new System.Drawing.Point(3, 66);
            this.parametresCheckBoxFiltreBasseFrequence.Name = "parametresCheckBoxFiltreBasseFrequence";
            this.parametresCheckBoxFiltreBasseFrequence.Size = new System.Drawing.Size(150, 17);
            this.parametresCheckBoxFiltreBasseFrequence.TabIndex = 3;
            this.parametresCheckBoxFiltreBasseFrequence.Text = "Filtre basse fréquence (s) :";
            this.parametresCheckBoxFiltreBasseFrequence.UseVisualStyleBackColor = true;
            this.parametresCheckBoxFiltreBasseFrequence.CheckedChanged += new System.EventHandler(this.checkBoxFiltreBasseFrequence_CheckedChanged);
            // 
            // checkBoxNormalisation
            // 
            this.parametresCheckBoxNormalisation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.parametresCheckBoxNormalisation.AutoSize = true;
            this.parametresCheckBoxNormalisation.Location = new System.Drawing.Point(3, 96);
            this.parametresCheckBoxNormalisation.Name = "parametresCheckBoxNormalisation";
            this.parametresCheckBoxNormalisation.Size = new System.Drawing.Size(89, 17);
            this.parametresCheckBoxNormalisation.TabIndex = 4;
            this.parametresCheckBoxNormalisation.Text = "Normalisation";
            this.parametresCheckBoxNormalisation.UseVisualStyleBackColor = true;
            this.parametresCheckBoxNormalisation.CheckedChanged += new System.EventHandler(this.checkBoxNormalisation_CheckedChanged);

            //
            // Textboxs des filtres
            //
            this.parametresTextBoxPasDeTemps.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.parametresTextBoxPasDeTemps.Location = new System.Drawing.Point(177, 5);
            this.parametresTextBoxPasDeTemps.Name = "parametresTextBoxPasDeTemps";
            this.parametresTextBoxPasDeTemps.Size = new System.Drawing.Size(35, 20);
            this.parametresTextBoxPasDeTemps.TabIndex = 6;
            this.parametresTextBoxPasDeTemps.TextChanged += new System.EventHandler(this.textBoxPasDeTemps_TextChanged);
            // 
            // textBoxFiltreHauteFrequence
            // 
            this.parametresTextBoxFiltreHauteFrequence.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.parametresTextBoxFiltreHauteFrequence.Location = new System.Drawing.Point(177, 35);
            this.parametresTextBoxFiltreHauteFrequence.Name = "parametresTextBoxFiltreHauteFrequence";
            this.parametresTextBoxFiltreHauteFrequence.Size = new System.Drawing.Size(35, 20);
            this.parametresTextBoxFiltreHauteFrequence.TabIndex = 7;
            this.parametresTextBoxFiltreHauteFrequence.TextChanged += new System.EventHandler(this.textBoxFiltreHauteFrequence_TextChanged);
            // 
            // textBoxFiltreBasseFrequence
            // 
            this.parametresTextBoxFiltreBasseFrequence.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.parametresTextBoxFiltreBasseFrequence.Location = new System.Drawing.Point(177, 65);
            this.parametresTextBoxFiltreBasseFrequence.Name = "parametresTextBoxFiltreBasseFrequence";
            this.parametresTextBoxFiltreBasseFrequence.Size = new System.Drawing.Size(35, 20);
            this.parametresTextBoxFiltreBasseFrequence.TabIndex = 8;
            this.parametresTextBoxFiltreBasseFrequence.TextChanged += new System.EventHandler(this.textBoxFiltreBasseFrequence_TextChanged);
            // 
            // textBoxSeuilNbDecimales
            // 
            this.parametresTextBoxSeuilNbDecimales.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.parametresTextBoxSeuilNbDecimales.Location = new System.Drawing.Point(177, 125);
            this.parametresTextBoxSeuilNbDecimales.Name = "parametresTextBoxSeuilNbDecimales";
            this.parametresTextBoxSeuilNbDecimales.Size = new System.Drawing.Size(35, 20);
            this.parametresTextBoxSeuilNbDecimales.TabIndex = 9;
            this.parametresTextBoxSeuilNbDecimales.TextChanged += new System.EventHandler(this.textBoxSeuilNbDecimales_TextChanged);

            // 
            // cochePasDeTemps
            // 
            this.parametresCochePasDeTemps.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.parametresCochePasDeTemps.Image = Resources.Coche_Verte;
            this.parametresCochePasDeTemps.InitialImage = Resources.Coche_Verte;
            this.parametresCochePasDeTemps.Location = new System.Drawing.Point(222, 3);
            this.parametresCochePasDeTemps.Name = "parametresCochePasDeTemps";
            this.parametresCochePasDeTemps.Size = new System.Drawing.Size(27, 23);
            this.parametresCochePasDeTemps.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.parametresCochePasDeTemps.TabIndex = 1;
            this.parametresCochePasDeTemps.TabStop = false;
            this.parametresCochePasDeTemps.Visible = false;
            // 
            // cocheFiltreHauteFrequence
            // 
            this.parametresCocheFiltreHauteFrequence.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.parametresCocheFiltreHauteFrequence.Image = Resources.Coche_Verte;
            this.parametresCocheFiltreHauteFrequence.InitialImage = Resources.Coche_Verte;
            this.parametresCocheFiltreHauteFrequence.Location = new System.Drawing.Point(222, 34);
            this.parametresCocheFiltreHauteFrequence.Name = "parametresCocheFiltreHauteFrequence";
            this.parametresCocheFiltreHauteFrequence.Size = new System.Drawing.Size(27, 21);
            this.parametresCocheFiltreHauteFrequence.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.parametresCocheFiltreHauteFrequence.TabIndex = 19;
            this.parametresCocheFiltreHauteFrequence.TabStop = false;
            this.parametresCocheFiltreHauteFrequence.Visible = false;
            // 
            // cocheFiltreBasseFrequence
            // 
            this.parametresCocheFiltreBasseFrequence.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.parametresCocheFiltreBasseFrequence.Image = Resources.Coche_Verte;
            this.parametresCocheFiltreBasseFrequence.InitialImage = Resources.Coche_Verte;
            this.parametresCocheFiltreBasseFrequence.Location = new System.Drawing.Point(222, 64);
            this.parametresCocheFiltreBasseFrequence.Name = "parametresCocheFiltreBasseFrequence";
            this.parametresCocheFiltreBasseFrequence.Size = new System.Drawing.Size(27, 21);
            this.parametresCocheFiltreBasseFrequence.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.parametresCocheFiltreBasseFrequence.TabIndex = 17;
            this.parametresCocheFiltreBasseFrequence.TabStop = false;
            this.parametresCocheFiltreBasseFrequence.Visible = false;
            // 
            // cocheNormalisation
            // 
            this.parametresCocheNormalisation.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.parametresCocheNormalisation.Image = Resources.Coche_Verte;
            this.parametresCocheNormalisation.InitialImage = Resources.Coche_Verte;
            this.parametresCocheNormalisation.Location = new System.Drawing.Point(222, 94);
            this.parametresCocheNormalisation.Name = "parametresCocheNormalisation";
            this.parametresCocheNormalisation.Size = new System.Drawing.Size(27, 21);
            this.parametresCocheNormalisation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.parametresCocheNormalisation.TabIndex = 18;
            this.parametresCocheNormalisation.TabStop = false;
            this.parametresCocheNormalisation.Visible = false;
            // 
            // cocheSeuil
            // 
            this.parametresCocheSeuil.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.parametresCocheSeuil.Image = Resources.Coche_Verte;
            this.parametresCocheSeuil.InitialImage = Resources.Coche_Verte;
            this.parametresCocheSeuil.Location = new System.Drawing.Point(222, 124);
            this.parametresCocheSeuil.Name = "parametresCocheSeuil";
            this.parametresCocheSeuil.Size = new System.Drawing.Size(27, 21);
            this.parametresCocheSeuil.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.parametresCocheSeuil.TabIndex = 20;
            this.parametresCocheSeuil.TabStop = false;
            this.parametresCocheSeuil.Visible = false;

            //
            // Labels des valeurs des filtres
            //
            this.parametresLabelValeurPasDeTemps.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.parametresLabelValeurPasDeTemps.AutoSize = true;
            this.parametresLabelValeurPasDeTemps.BackColor = System.Drawing.Color.Chartreuse;
            this.parametresLabelValeurPasDeTemps.Location = new System.Drawing.Point(259, 8);
            this.parametresLabelValeurPasDeTemps.Name = "parametresLabelValeurPasDeTemps";
            this.parametresLabelValeurPasDeTemps.Size = new System.Drawing.Size(13, 13);
            this.parametresLabelValeurPasDeTemps.TabIndex = 0;
            this.parametresLabelValeurPasDeTemps.Text = "0";
            this.parametresLabelValeurPasDeTemps.Visible = false;
            // 
            // labelValeurFiltreHaute
            // 
            this.parametresLabelValeurFiltreHaute.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.parametresLabelValeurFiltreHaute.AutoSize = true;
            this.parametresLabelValeurFiltreHaute.BackColor = System.Drawing.Color.Chartreuse;
            this.parametresLabelValeurFiltreHaute.Location = new System.Drawing.Point(259, 38);
            this.parametresLabelValeurFiltreHaute.Name = "parametresLabelValeurFiltreHaute";
            this.parametresLabelValeurFiltreHaute.Size = new System.Drawing.Size(13, 13);
            this.parametresLabelValeurFiltreHaute.TabIndex = 0;
            this.parametresLabelValeurFiltreHaute.Text = "0";
            this.parametresLabelValeurFiltreHaute.Visible = false;
            // 
            // labelValeurFiltreBasseFrequence
            // 
            this.parametresLabelValeurFiltreBasseFrequence.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.parametresLabelValeurFiltreBasseFrequence.AutoSize = true;
            this.parametresLabelValeurFiltreBasseFrequence.BackColor = System.Drawing.Color.Chartreuse;
            this.parametresLabelValeurFiltreBasseFrequence.Location = new System.Drawing.Point(259, 68);
            this.parametresLabelValeurFiltreBasseFrequence.Name = "parametresLabelValeurFiltreBasseFrequence";
            this.parametresLabelValeurFiltreBasseFrequence.Size = new System.Drawing.Size(13, 13);
            this.parametresLabelValeurFiltreBasseFrequence.TabIndex = 0;
            this.parametresLabelValeurFiltreBasseFrequence.Text = "0";
            this.parametresLabelValeurFiltreBasseFrequence.Visible = false;
            // 
            // labelValeurSeuilNbDecimales
            // 
            this.parametresLabelValeurSeuilNbDecimales.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.parametresLabelValeurSeuilNbDecimales.AutoSize = true;
            this.parametresLabelValeurSeuilNbDecimales.BackColor = System.Drawing.Color.Chartreuse;
            this.parametresLabelValeurSeuilNbDecimales.Location = new System.Drawing.Point(259, 128);
            this.parametresLabelValeurSeuilNbDecimales.Name = "parametresLabelValeurSeuilNbDecimales";
            this.parametresLabelValeurSeuilNbDecimales.Size = new System.Drawing.Size(13, 13);
            this.parametresLabelValeurSeuilNbDecimales.TabIndex = 21;
            this.parametresLabelValeurSeuilNbDecimales.Text = "0";
            this.parametresLabelValeurSeuilNbDecimales.Visible = false;
            
            // 
            // Panel des boutons appliquer/calculer
            //
            this.parametresPanelBoutons.ColumnCount = 2;
            this.parametresPanel.SetColumnSpan(this.parametresPanelBoutons, 4);
            this.parametresPanelBoutons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.parametresPanelBoutons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.parametresPanelBoutons.Controls.Add(this.parametresBoutonAppliquer, 0, 0);
            this.parametresPanelBoutons.Controls.Add(this.parametresBoutonCalculerIndices, 1, 0);
            this.parametresPanelBoutons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.parametresPanelBoutons.Location = new System.Drawing.Point(0, 210);
            this.parametresPanelBoutons.Margin = new System.Windows.Forms.Padding(0);
            this.parametresPanelBoutons.Name = "parametresPanelBoutons";
            this.parametresPanelBoutons.RowCount = 1;
            this.parametresPanelBoutons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.parametresPanelBoutons.Size = new System.Drawing.Size(305, 40);
            this.parametresPanelBoutons.TabIndex = 0;
            this.parametresPanelBoutons.MouseHover += new System.EventHandler(this.PanelCalcul_MouseHover);
            // 
            // btnAppliquerFiltres
            // 
            this.parametresBoutonAppliquer.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.parametresBoutonAppliquer.Cursor = System.Windows.Forms.Cursors.Default;
            this.parametresBoutonAppliquer.Location = new System.Drawing.Point(26, 5);
            this.parametresBoutonAppliquer.Name = "parametresBoutonAppliquer";
            this.parametresBoutonAppliquer.Size = new System.Drawing.Size(100, 30);
            this.parametresBoutonAppliquer.TabIndex = 10;
            this.parametresBoutonAppliquer.Text = "Appliquer";
            this.parametresBoutonAppliquer.UseVisualStyleBackColor = true;
            this.parametresBoutonAppliquer.Click += new System.EventHandler(this.boutonAppliquer_Click);
            // 
            // btnCalculerIndices
            // 
            this.parametresBoutonCalculerIndices.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.parametresBoutonCalculerIndices.Enabled = false;
            this.parametresBoutonCalculerIndices.Location = new System.Drawing.Point(178, 5);
            this.parametresBoutonCalculerIndices.Name = "parametresBoutonCalculerIndices";
            this.parametresBoutonCalculerIndices.Size = new System.Drawing.Size(100, 30);
            this.parametresBoutonCalculerIndices.TabIndex = 11;
            this.parametresBoutonCalculerIndices.Text = "Calculer Indices";
            this.parametresBoutonCalculerIndices.UseVisualStyleBackColor = true;
            this.parametresBoutonCalculerIndices.Click += new System.EventHandler(this.boutonCalculerIndices_Click);

            // 
            // parametresSeuilPanel1
            // 
            this.parametresSeuilPanel1.ColumnCount = 2;
            this.parametresSeuilPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.parametresSeuilPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.parametresSeuilPanel1.Controls.Add(this.parametresCheckBoxSeuil, 0, 0);
            this.parametresSeuilPanel1.Controls.Add(this.parametresLabelSeuilNbDecimales, 1, 0);
            this.parametresSeuilPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.parametresSeuilPanel1.Location = new System.Drawing.Point(0, 120);
            this.parametresSeuilPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.parametresSeuilPanel1.Name = "parametresSeuilPanel1";
            this.parametresSeuilPanel1.RowCount = 1;
            this.parametresSeuilPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.parametresSeuilPanel1.Size = new System.Drawing.Size(174, 30);
            this.parametresSeuilPanel1.TabIndex = 22;
            //
            // parametresCheckBoxSeuil
            //
            this.parametresCheckBoxSeuil.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.parametresCheckBoxSeuil.AutoSize = true;
            this.parametresCheckBoxSeuil.Location = new System.Drawing.Point(3, 6);
            this.parametresCheckBoxSeuil.Name = "parametresCheckBoxSeuil";
            this.parametresCheckBoxSeuil.Size = new System.Drawing.Size(49, 17);
            this.parametresCheckBoxSeuil.TabIndex = 5;
            this.parametresCheckBoxSeuil.Text = "Seuil";
            this.parametresCheckBoxSeuil.UseVisualStyleBackColor = true;
            this.parametresCheckBoxSeuil.CheckedChanged += new System.EventHandler(this.checkBoxSeuil_CheckedChanged);
            //
            // labelSeuilNbDecimales
            //
            this.parametresLabelSeuilNbDecimales.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.parametresLabelSeuilNbDecimales.AutoSize = true;
            this.parametresLabelSeuilNbDecimales.Location = new System.Drawing.Point(96, 8);
            this.parametresLabelSeuilNbDecimales.Name = "parametresLabelSeuilNbDecimales";
            this.parametresLabelSeuilNbDecimales.Size = new System.Drawing.Size(75, 13);
            this.parametresLabelSeuilNbDecimales.TabIndex = 6;
            this.parametresLabelSeuilNbDecimales.Text = "nb décimales :";

            //
            // parametresSeuilPanel2
            //
            this.parametresSeuilPanel2.ColumnCount = 2;
            this.parametresSeuilPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.parametresSeuilPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.parametresSeuilPanel2.Controls.Add(this.parametresLabelValeurSeuilMax, 1, 0);
            this.parametresSeuilPanel2.Controls.Add(this.parametresLabelValeurSeuilMin, 0, 0);
            this.parametresSeuilPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.parametresSeuilPanel2.Location = new System.Drawing.Point(256, 150);
            this.parametresSeuilPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.parametresSeuilPanel2.Name = "parametresSeuilPanel2";
            this.parametresSeuilPanel2.RowCount = 1;
            this.parametresSeuilPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.parametresSeuilPanel2.Size = new System.Drawing.Size(49, 30);
            this.parametresSeuilPanel2.TabIndex = 26;
            //
            // labelValeurSeuilMax
            //
            this.parametresLabelValeurSeuilMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.parametresLabelValeurSeuilMax.AutoSize = true;
            this.parametresLabelValeurSeuilMax.BackColor = System.Drawing.Color.Chartreuse;
            this.parametresLabelValeurSeuilMax.Location = new System.Drawing.Point(22, 8);
            this.parametresLabelValeurSeuilMax.Name = "parametresLabelValeurSeuilMax";
            this.parametresLabelValeurSeuilMax.Size = new System.Drawing.Size(13, 13);
            this.parametresLabelValeurSeuilMax.TabIndex = 21;
            this.parametresLabelValeurSeuilMax.Text = "0";
            this.parametresLabelValeurSeuilMax.Visible = false;
            //
            // labelValeurSeuilMin
            //
            this.parametresLabelValeurSeuilMin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.parametresLabelValeurSeuilMin.AutoSize = true;
            this.parametresLabelValeurSeuilMin.BackColor = System.Drawing.Color.Chartreuse;
            this.parametresLabelValeurSeuilMin.Location = new System.Drawing.Point(3, 8);
            this.parametresLabelValeurSeuilMin.Name = "parametresLabelValeurSeuilMin";
            this.parametresLabelValeurSeuilMin.Size = new System.Drawing.Size(13, 13);
            this.parametresLabelValeurSeuilMin.TabIndex = 21;
            this.parametresLabelValeurSeuilMin.Text = "0";
            this.parametresLabelValeurSeuilMin.Visible = false;
            //
            // textBoxSeuilMax
            //
            this.parametresTextBoxSeuilMax.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.parametresTextBoxSeuilMax.Location = new System.Drawing.Point(218, 155);
            this.parametresTextBoxSeuilMax.Name = "parametresTextBoxSeuilMax";
            this.parametresTextBoxSeuilMax.Size = new System.Drawing.Size(35, 20);
            this.parametresTextBoxSeuilMax.TabIndex = 9;
            this.parametresTextBoxSeuilMax.TextChanged += new System.EventHandler(this.textBoxSeuilMax_TextChanged);
            // 
            // labelSeuilMinMax
            // 
            this.parametresLabelSeuilMinMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.parametresLabelSeuilMinMax.AutoSize = true;
            this.parametresLabelSeuilMinMax.Location = new System.Drawing.Point(114, 158);
            this.parametresLabelSeuilMinMax.Name = "parametresLabelSeuilMinMax";
            this.parametresLabelSeuilMinMax.Size = new System.Drawing.Size(57, 13);
            this.parametresLabelSeuilMinMax.TabIndex = 24;
            this.parametresLabelSeuilMinMax.Text = "min - max :";
            //
            // labelSeuilCalculMaxLocaux
            //
            this.parametresLabelSeuilFenetreCalculMaxLocaux.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.parametresLabelSeuilFenetreCalculMaxLocaux.AutoSize = true;
            this.parametresLabelSeuilFenetreCalculMaxLocaux.Location = new System.Drawing.Point(40, 188);
            this.parametresLabelSeuilFenetreCalculMaxLocaux.Name = "parametresLabelSeuilFenetreCalculMaxLocaux";
            this.parametresLabelSeuilFenetreCalculMaxLocaux.Size = new System.Drawing.Size(131, 13);
            this.parametresLabelSeuilFenetreCalculMaxLocaux.TabIndex = 27;
            this.parametresLabelSeuilFenetreCalculMaxLocaux.Text = "calcul des max locaux (s) :";
            //
            // textBoxSeuilFenetreCalculMaxLocaux
            //
            this.parametresTextBoxSeuilFenetreCalculMaxLocaux.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.parametresTextBoxSeuilFenetreCalculMaxLocaux.Location = new System.Drawing.Point(177, 185);
            this.parametresTextBoxSeuilFenetreCalculMaxLocaux.Name = "parametresTextBoxSeuilFenetreCalculMaxLocaux";
            this.parametresTextBoxSeuilFenetreCalculMaxLocaux.Size = new System.Drawing.Size(35, 20);
            this.parametresTextBoxSeuilFenetreCalculMaxLocaux.TabIndex = 9;
            this.parametresTextBoxSeuilFenetreCalculMaxLocaux.TextChanged += new System.EventHandler(this.textBoxSeuilFenetreCalculMaxLocaux_TextChanged);
            //
            // labelValeurSeuilFenetreCalculMaxLocaux
            //
            this.parametresLabelValeurSeuilFenetreCalculMaxLocaux.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.parametresLabelValeurSeuilFenetreCalculMaxLocaux.AutoSize = true;
            this.parametresLabelValeurSeuilFenetreCalculMaxLocaux.BackColor = System.Drawing.Color.Chartreuse;
            this.parametresLabelValeurSeuilFenetreCalculMaxLocaux.Location = new System.Drawing.Point(259, 188);
            this.parametresLabelValeurSeuilFenetreCalculMaxLocaux.Name = "parametresLabelValeurSeuilFenetreCalculMaxLocaux";
            this.parametresLabelValeurSeuilFenetreCalculMaxLocaux.Size = new System.Drawing.Size(13, 13);
            this.parametresLabelValeurSeuilFenetreCalculMaxLocaux.TabIndex = 21;
            this.parametresLabelValeurSeuilFenetreCalculMaxLocaux.Text = "0";
            this.parametresLabelValeurSeuilFenetreCalculMaxLocaux.Visible = false;

            //
            // ** Panel des graphiques **
            //

            // 
            // panelGraphes
            // 
            this.visitePanelGraphes.BackColor = System.Drawing.SystemColors.Menu;
            this.visitePanelGraphes.ColumnCount = 2;
            this.visitePanelGraphes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.visitePanelGraphes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.visitePanelGraphes.Controls.Add(this.visiteChart, 1, 0);
            this.visitePanelGraphes.Controls.Add(this.visiteIntervallePanel, 0, 0);
            this.visitePanelGraphes.Controls.Add(this.visiteDephasagePanel, 0, 1);
            this.visitePanelGraphes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.visitePanelGraphes.Location = new System.Drawing.Point(0, 0);
            this.visitePanelGraphes.Name = "visitePanelGraphes";
            this.visitePanelGraphes.RowCount = 2;
            this.visitePanelGraphes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.visitePanelGraphes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.visitePanelGraphes.Size = new System.Drawing.Size(943, 611);
            this.visitePanelGraphes.TabIndex = 0;

            //
            // Graphique
            //
            this.visiteChart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.visiteChart.BackHatchStyle = System.Windows.Forms.DataVisualization.Charting.ChartHatchStyle.Cross;
            this.visiteChart.BackImageTransparentColor = System.Drawing.SystemColors.ActiveCaption;
            this.visiteChart.BorderlineColor = System.Drawing.SystemColors.Window;
            this.visiteChart.BorderSkin.BorderColor = System.Drawing.Color.Maroon;
            // Créer les 2 zones
            System.Windows.Forms.DataVisualization.Charting.ChartArea donneesBrutesArea = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea donneesFiltresArea = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            donneesBrutesArea.Name = "ChartArea1";
            donneesFiltresArea.Name = "ChartArea2";
            this.visiteChart.ChartAreas.Add(donneesBrutesArea);
            this.visiteChart.ChartAreas.Add(donneesFiltresArea);
            this.visiteChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.visiteChart.IsSoftShadows = false;
            this.visiteChart.Location = new System.Drawing.Point(103, 3);
            this.visiteChart.Name = "visiteChart";
            this.visiteChart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Fire;
            this.visitePanelGraphes.SetRowSpan(this.visiteChart, 2);
            // Créer les series
            System.Windows.Forms.DataVisualization.Charting.Series donneesSFiltresSerieLigne = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series donneesSFiltresSerieStepLine = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series donneesAFiltresSerieLigne = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series donneesAFiltresSerieStepLine = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series seuilSerie = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series maxSerie = new System.Windows.Forms.DataVisualization.Charting.Series();
            //---
            // Rapid sans filtres
            donneesSFiltresSerieLigne.BorderWidth = 3;
            donneesSFiltresSerieLigne.ChartArea = "ChartArea1";
            donneesSFiltresSerieLigne.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            donneesSFiltresSerieLigne.Color = System.Drawing.Color.Gold;
            donneesSFiltresSerieLigne.Name = "DorsaBexBrut";
            donneesSFiltresSerieLigne.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            // Série vidéo
            donneesSFiltresSerieStepLine.BorderWidth = 3;
            donneesSFiltresSerieStepLine.ChartArea = "ChartArea1";
            donneesSFiltresSerieStepLine.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
            donneesSFiltresSerieStepLine.Color = System.Drawing.Color.Red;
            donneesSFiltresSerieStepLine.Name = "VideoBrut";
            //---
            // Rapids avec filtres
            donneesAFiltresSerieLigne.BorderWidth = 3;
            donneesAFiltresSerieLigne.ChartArea = "ChartArea2";
            donneesAFiltresSerieLigne.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            donneesAFiltresSerieLigne.Color = System.Drawing.Color.Gold;
            donneesAFiltresSerieLigne.Name = "DorsaBexFiltre";
            donneesAFiltresSerieLigne.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            // Série vidéo
            donneesAFiltresSerieStepLine.BorderWidth = 3;
            donneesAFiltresSerieStepLine.ChartArea = "ChartArea2";
            donneesAFiltresSerieStepLine.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
            donneesAFiltresSerieStepLine.Color = System.Drawing.Color.Red;
            donneesAFiltresSerieStepLine.Name = "VideoFiltre";
            //---
            // Série seuil
            seuilSerie.BorderWidth = 3;
            seuilSerie.ChartArea = "ChartArea2";
            seuilSerie.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
            seuilSerie.Color = System.Drawing.Color.Blue;
            seuilSerie.MarkerColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            seuilSerie.Name = "Seuil";
            //---
            // Série des max locaux
            maxSerie.BorderWidth = 5;
            maxSerie.ChartArea = "ChartArea2";
            maxSerie.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            maxSerie.Color = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            maxSerie.Name = "MaxLocaux";

            // Ajouter les series
            this.visiteChart.Series.Add(donneesSFiltresSerieLigne);
            this.visiteChart.Series.Add(donneesSFiltresSerieStepLine);
            this.visiteChart.Series.Add(donneesAFiltresSerieLigne);
            this.visiteChart.Series.Add(donneesAFiltresSerieStepLine);
            this.visiteChart.Series.Add(seuilSerie);
            this.visiteChart.Series.Add(maxSerie);

            this.visiteChart.Size = new System.Drawing.Size(837, 605);
            this.visiteChart.TabIndex = 0;
            this.visiteChart.TabStop = false;
            this.visiteChart.Text = "chart";

            //
            // Panel de l'intervalle
            //
            this.visiteIntervallePanel.Controls.Add(this.visiteDecalageLabel);
            this.visiteIntervallePanel.Controls.Add(this.visiteDecalageValeurLabel);
            this.visiteIntervallePanel.Controls.Add(this.visiteDecalageBoutonPlus);
            this.visiteIntervallePanel.Controls.Add(this.visiteDecalageBoutonMoins);
            this.visiteIntervallePanel.Controls.Add(this.visiteDecalageValeur);
            this.visiteIntervallePanel.Controls.Add(this.visiteIntervalleValeurLabel);
            this.visiteIntervallePanel.Controls.Add(this.visiteIntervalleLabel);
            this.visiteIntervallePanel.Controls.Add(this.visiteIntervalleValeur);
            this.visiteIntervallePanel.Controls.Add(this.visiteIntervalleBoutonMoins);
            this.visiteIntervallePanel.Controls.Add(this.visiteIntervalleBoutonPlus);
            this.visiteIntervallePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.visiteIntervallePanel.Location = new System.Drawing.Point(3, 3);
            this.visiteIntervallePanel.Name = "visiteIntervallePanel";
            this.visiteIntervallePanel.Size = new System.Drawing.Size(94, 299);
            this.visiteIntervallePanel.TabIndex = 0;
            // 
            // decalageDansVisiteLabel
            // 
            this.visiteDecalageLabel.AutoSize = true;
            this.visiteDecalageLabel.BackColor = System.Drawing.Color.LightGray;
            this.visiteDecalageLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.visiteDecalageLabel.Location = new System.Drawing.Point(9, 158);
            this.visiteDecalageLabel.Name = "visiteDecalageLabel";
            this.visiteDecalageLabel.Size = new System.Drawing.Size(79, 26);
            this.visiteDecalageLabel.TabIndex = 0;
            this.visiteDecalageLabel.Text = "Décalage dans\r\nla visite";
            this.visiteDecalageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // decalageDansVisiteValeurLabel
            //
            this.visiteDecalageValeurLabel.AutoSize = true;
            this.visiteDecalageValeurLabel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.visiteDecalageValeurLabel.Location = new System.Drawing.Point(67, 219);
            this.visiteDecalageValeurLabel.Name = "visiteDecalageValeurLabel";
            this.visiteDecalageValeurLabel.Size = new System.Drawing.Size(27, 13);
            this.visiteDecalageValeurLabel.TabIndex = 0;
            this.visiteDecalageValeurLabel.Text = "(mn)";
            // 
            // decalageDansVisiteBoutonPlus
            // 
            this.visiteDecalageBoutonPlus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.visiteDecalageBoutonPlus.Location = new System.Drawing.Point(49, 253);
            this.visiteDecalageBoutonPlus.Name = "visiteDecalageBoutonPlus";
            this.visiteDecalageBoutonPlus.Size = new System.Drawing.Size(35, 23);
            this.visiteDecalageBoutonPlus.TabIndex = 17;
            this.visiteDecalageBoutonPlus.Text = "->";
            this.visiteDecalageBoutonPlus.UseVisualStyleBackColor = true;
            this.visiteDecalageBoutonPlus.Click += new System.EventHandler(this.decalageDansVisiteBoutonPlus_Click);
            // 
            // decalageDansVisiteBoutonMoins
            // 
            this.visiteDecalageBoutonMoins.Cursor = System.Windows.Forms.Cursors.Hand;
            this.visiteDecalageBoutonMoins.Location = new System.Drawing.Point(3, 253);
            this.visiteDecalageBoutonMoins.Name = "visiteDecalageBoutonMoins";
            this.visiteDecalageBoutonMoins.Size = new System.Drawing.Size(34, 23);
            this.visiteDecalageBoutonMoins.TabIndex = 16;
            this.visiteDecalageBoutonMoins.Text = "<-";
            this.visiteDecalageBoutonMoins.UseVisualStyleBackColor = true;
            this.visiteDecalageBoutonMoins.Click += new System.EventHandler(this.decalageDansVisiteBoutonMoins_Click);
            // 
            // decalageDansVisiteValeur
            // 
            this.visiteDecalageValeur.AutoSize = true;
            this.visiteDecalageValeur.BackColor = System.Drawing.Color.WhiteSmoke;
            this.visiteDecalageValeur.ForeColor = System.Drawing.SystemColors.MenuText;
            this.visiteDecalageValeur.Location = new System.Drawing.Point(24, 217);
            this.visiteDecalageValeur.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.visiteDecalageValeur.Name = "visiteDecalageValeur";
            this.visiteDecalageValeur.Size = new System.Drawing.Size(41, 20);
            this.visiteDecalageValeur.TabIndex = 15;
            this.visiteDecalageValeur.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.visiteDecalageValeur.ValueChanged += new System.EventHandler(this.decalageDansVisiteValeur_ValueChanged);
            // 
            // intervalleDeTempsValeurLabel
            // 
            this.visiteIntervalleValeurLabel.AutoSize = true;
            this.visiteIntervalleValeurLabel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.visiteIntervalleValeurLabel.Location = new System.Drawing.Point(67, 52);
            this.visiteIntervalleValeurLabel.Name = "visiteIntervalleValeurLabel";
            this.visiteIntervalleValeurLabel.Size = new System.Drawing.Size(27, 13);
            this.visiteIntervalleValeurLabel.TabIndex = 0;
            this.visiteIntervalleValeurLabel.Text = "(mn)";
            // 
            // intervalleDeTempsLabel
            // 
            this.visiteIntervalleLabel.AutoSize = true;
            this.visiteIntervalleLabel.BackColor = System.Drawing.Color.LightGray;
            this.visiteIntervalleLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.visiteIntervalleLabel.Location = new System.Drawing.Point(3, 6);
            this.visiteIntervalleLabel.Name = "visiteIntervalleLabel";
            this.visiteIntervalleLabel.Size = new System.Drawing.Size(96, 13);
            this.visiteIntervalleLabel.TabIndex = 0;
            this.visiteIntervalleLabel.Text = "Intervalle de temps";
            // 
            // intervalleDeTempsValeur
            // 
            this.visiteIntervalleValeur.AutoSize = true;
            this.visiteIntervalleValeur.BackColor = System.Drawing.Color.WhiteSmoke;
            this.visiteIntervalleValeur.ForeColor = System.Drawing.SystemColors.MenuText;
            this.visiteIntervalleValeur.Location = new System.Drawing.Point(24, 49);
            this.visiteIntervalleValeur.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.visiteIntervalleValeur.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.visiteIntervalleValeur.Name = "visiteIntervalleValeur";
            this.visiteIntervalleValeur.Size = new System.Drawing.Size(41, 20);
            this.visiteIntervalleValeur.TabIndex = 12;
            this.visiteIntervalleValeur.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.visiteIntervalleValeur.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.visiteIntervalleValeur.ValueChanged += new System.EventHandler(this.intervalleDeTempsValeur_ValueChanged);
            // 
            // intervalleDeTempsBoutonMoins
            // 
            this.visiteIntervalleBoutonMoins.Cursor = System.Windows.Forms.Cursors.Hand;
            this.visiteIntervalleBoutonMoins.Location = new System.Drawing.Point(6, 91);
            this.visiteIntervalleBoutonMoins.Name = "visiteIntervalleBoutonMoins";
            this.visiteIntervalleBoutonMoins.Size = new System.Drawing.Size(34, 23);
            this.visiteIntervalleBoutonMoins.TabIndex = 13;
            this.visiteIntervalleBoutonMoins.Text = "-";
            this.visiteIntervalleBoutonMoins.UseVisualStyleBackColor = true;
            this.visiteIntervalleBoutonMoins.Click += new System.EventHandler(this.intervalleDeTempsBoutonMoins_Click);
            // 
            // intervalleDeTempsBoutonPlus
            // 
            this.visiteIntervalleBoutonPlus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.visiteIntervalleBoutonPlus.Location = new System.Drawing.Point(49, 91);
            this.visiteIntervalleBoutonPlus.Name = "visiteIntervalleBoutonPlus";
            this.visiteIntervalleBoutonPlus.Size = new System.Drawing.Size(35, 23);
            this.visiteIntervalleBoutonPlus.TabIndex = 14;
            this.visiteIntervalleBoutonPlus.Text = "+";
            this.visiteIntervalleBoutonPlus.UseVisualStyleBackColor = true;
            this.visiteIntervalleBoutonPlus.Click += new System.EventHandler(this.intervalleDeTempsBoutonPlus_Click);

            //
            // Panel de déphasage
            //
            this.visiteDephasagePanel.Controls.Add(this.visiteSeuilValeur);
            this.visiteDephasagePanel.Controls.Add(this.visiteSeuilLabel);
            this.visiteDephasagePanel.Controls.Add(this.visiteBoutonExporter);
            this.visiteDephasagePanel.Controls.Add(this.visiteDephasageValeurLabel);
            this.visiteDephasagePanel.Controls.Add(this.visiteDephasageLabel);
            this.visiteDephasagePanel.Controls.Add(this.visiteDephasageValeur);
            this.visiteDephasagePanel.Controls.Add(this.visiteDephasageBoutonMoins);
            this.visiteDephasagePanel.Controls.Add(this.visiteDephasageBoutonPlus);
            this.visiteDephasagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.visiteDephasagePanel.Location = new System.Drawing.Point(3, 308);
            this.visiteDephasagePanel.Name = "visiteDephasagePanel";
            this.visiteDephasagePanel.Size = new System.Drawing.Size(94, 300);
            this.visiteDephasagePanel.TabIndex = 0;
            //
            // seuilValeur
            //
            this.visiteSeuilValeur.AutoSize = true;
            this.visiteSeuilValeur.Location = new System.Drawing.Point(39, 120);
            this.visiteSeuilValeur.Name = "visiteSeuilValeur";
            this.visiteSeuilValeur.Size = new System.Drawing.Size(13, 13);
            this.visiteSeuilValeur.TabIndex = 15;
            this.visiteSeuilValeur.Text = "0";
            //
            // seuilLabel
            //
            this.visiteSeuilLabel.AutoSize = true;
            this.visiteSeuilLabel.BackColor = System.Drawing.Color.LightGray;
            this.visiteSeuilLabel.Location = new System.Drawing.Point(6, 120);
            this.visiteSeuilLabel.Name = "visiteSeuilLabel";
            this.visiteSeuilLabel.Size = new System.Drawing.Size(36, 13);
            this.visiteSeuilLabel.TabIndex = 0;
            this.visiteSeuilLabel.Text = "Seuil :";
            // 
            // boutonExporter
            // 
            this.visiteBoutonExporter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.visiteBoutonExporter.Location = new System.Drawing.Point(9, 220);
            this.visiteBoutonExporter.Name = "visiteBoutonExporter";
            this.visiteBoutonExporter.Size = new System.Drawing.Size(75, 35);
            this.visiteBoutonExporter.TabIndex = 21;
            this.visiteBoutonExporter.Text = "Exporter les données";
            this.visiteBoutonExporter.UseVisualStyleBackColor = true;
            this.visiteBoutonExporter.Click += new System.EventHandler(this.boutonExporter_Click);
            // 
            // dephasageValeurLabel
            // 
            this.visiteDephasageValeurLabel.AutoSize = true;
            this.visiteDephasageValeurLabel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.visiteDephasageValeurLabel.Location = new System.Drawing.Point(71, 30);
            this.visiteDephasageValeurLabel.Name = "visiteDephasageValeurLabel";
            this.visiteDephasageValeurLabel.Size = new System.Drawing.Size(18, 13);
            this.visiteDephasageValeurLabel.TabIndex = 0;
            this.visiteDephasageValeurLabel.Text = "(s)";
            // 
            // dephasageLabel
            // 
            this.visiteDephasageLabel.AutoSize = true;
            this.visiteDephasageLabel.BackColor = System.Drawing.Color.LightGray;
            this.visiteDephasageLabel.Location = new System.Drawing.Point(12, 0);
            this.visiteDephasageLabel.Name = "visiteDephasageLabel";
            this.visiteDephasageLabel.Size = new System.Drawing.Size(62, 13);
            this.visiteDephasageLabel.TabIndex = 0;
            this.visiteDephasageLabel.Text = "Déphasage";
            // 
            // dephasageValeur
            // 
            this.visiteDephasageValeur.AutoSize = true;
            this.visiteDephasageValeur.BackColor = System.Drawing.Color.WhiteSmoke;
            this.visiteDephasageValeur.ForeColor = System.Drawing.SystemColors.MenuText;
            this.visiteDephasageValeur.Location = new System.Drawing.Point(24, 28);
            this.visiteDephasageValeur.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.visiteDephasageValeur.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.visiteDephasageValeur.Name = "visiteDephasageValeur";
            this.visiteDephasageValeur.Size = new System.Drawing.Size(41, 20);
            this.visiteDephasageValeur.TabIndex = 18;
            this.visiteDephasageValeur.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.visiteDephasageValeur.ValueChanged += new System.EventHandler(this.dephasageValeur_ValueChanged);
            // 
            // dephasageBoutonMoins
            // 
            this.visiteDephasageBoutonMoins.Cursor = System.Windows.Forms.Cursors.Hand;
            this.visiteDephasageBoutonMoins.Location = new System.Drawing.Point(3, 54);
            this.visiteDephasageBoutonMoins.Name = "visiteDephasageBoutonMoins";
            this.visiteDephasageBoutonMoins.Size = new System.Drawing.Size(34, 23);
            this.visiteDephasageBoutonMoins.TabIndex = 19;
            this.visiteDephasageBoutonMoins.Text = "<-";
            this.visiteDephasageBoutonMoins.UseVisualStyleBackColor = true;
            this.visiteDephasageBoutonMoins.Click += new System.EventHandler(this.dephasageBoutonMoins_Click);
            // 
            // dephasageBoutonPlus
            // 
            this.visiteDephasageBoutonPlus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.visiteDephasageBoutonPlus.Location = new System.Drawing.Point(49, 54);
            this.visiteDephasageBoutonPlus.Name = "visiteDephasageBoutonPlus";
            this.visiteDephasageBoutonPlus.Size = new System.Drawing.Size(35, 23);
            this.visiteDephasageBoutonPlus.TabIndex = 20;
            this.visiteDephasageBoutonPlus.Text = "->";
            this.visiteDephasageBoutonPlus.UseVisualStyleBackColor = true;
            this.visiteDephasageBoutonPlus.Click += new System.EventHandler(this.dephasageBoutonPlus_Click);

            //
            // Panel de visites
            // 
            this.selectionPanel.ColumnCount = 1;
            this.selectionPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.selectionPanel.Controls.Add(this.parametresGroupBox, 0, 0);
            this.selectionPanel.Controls.Add(this.visitesOLV, 0, 1);
            this.selectionPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionPanel.Location = new System.Drawing.Point(0, 0);
            this.selectionPanel.Name = "selectionPanel";
            this.selectionPanel.RowCount = 2;
            // Hauteur fixe des paramètres : sous Mono, une ligne AutoSize grandit à chaque mise en page et écrase la liste
            this.selectionPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 275F));
            this.selectionPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.selectionPanel.Size = new System.Drawing.Size(317, 611);
            this.selectionPanel.TabIndex = 0;
            //
            // visitesOLV
            // 
            this.visitesOLV.AllowColumnReorder = true;
            this.visitesOLV.AllowDrop = true;
            this.visitesOLV.CellEditUseWholeCell = false;
            this.visitesOLV.Cursor = System.Windows.Forms.Cursors.Default;
            this.visitesOLV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.visitesOLV.EmptyListMsg = "Aucun élément";
            this.visitesOLV.FullRowSelect = true;
            this.visitesOLV.HeaderWordWrap = true;
            this.visitesOLV.HideSelection = false;
            this.visitesOLV.Location = new System.Drawing.Point(3, 278);
            this.visitesOLV.MenuLabelGroupBy = "Grouper par \'{0}\'";
            this.visitesOLV.MenuLabelLockGroupingOn = "Bloquer le regroupement sur \'{0}\'";
            this.visitesOLV.MenuLabelSortAscending = "Tri ascendant";
            this.visitesOLV.MenuLabelSortDescending = "Tri descendant";
            this.visitesOLV.MenuLabelTurnOffGroups = "Dégrouper";
            this.visitesOLV.MenuLabelUnlockGroupingOn = "Débloquer le regroupement sur \'{0}\'";
            this.visitesOLV.MenuLabelUnsort = "Annuler tri";
            this.visitesOLV.Name = "visitesOLV";
            this.visitesOLV.ShowCommandMenuOnRightClick = true;
            this.visitesOLV.ShowGroups = false;
            this.visitesOLV.ShowItemToolTips = true;
            this.visitesOLV.Size = new System.Drawing.Size(311, 330);
            this.visitesOLV.SortGroupItemsByPrimaryColumn = false;
            this.visitesOLV.TabIndex = 0;
            this.visitesOLV.TabStop = false;
            this.visitesOLV.TintSortColumn = true;
            this.visitesOLV.UnfocusedSelectedBackColor = System.Drawing.SystemColors.Highlight;
            this.visitesOLV.UnfocusedSelectedForeColor = System.Drawing.SystemColors.HighlightText;
            this.visitesOLV.UseAlternatingBackColors = true;
            this.visitesOLV.UseCompatibleStateImageBehavior = false;
            this.visitesOLV.UseFilterIndicator = true;
            this.visitesOLV.UseFiltering = true;
            this.visitesOLV.UseHotItem = true;
            this.visitesOLV.View = System.Windows.Forms.View.Details;
            this.visitesOLV.SelectedIndexChanged += new System.EventHandler(this.olvVisites_SelectedIndexChanged);

            //
            // Fenêtre
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1264, 611);
            this.Controls.Add(this.splitContainer);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FenetrePrincipale";
            this.Text = "IxnoVan - DorsaBex (2)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;

            //
            // Fin
            //
            this.parametresGroupBox.ResumeLayout(false);
            this.parametresGroupBox.PerformLayout();
            this.parametresPanel.ResumeLayout(false);
            this.parametresPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.parametresCochePasDeTemps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parametresCocheFiltreHauteFrequence)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parametresCocheFiltreBasseFrequence)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parametresCocheNormalisation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parametresCocheSeuil)).EndInit();
            this.parametresPanelBoutons.ResumeLayout(false);
            this.parametresSeuilPanel1.ResumeLayout(false);
            this.parametresSeuilPanel1.PerformLayout();
            this.parametresSeuilPanel2.ResumeLayout(false);
            this.parametresSeuilPanel2.PerformLayout();
            
            this.visitePanelGraphes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.visiteChart)).EndInit();
            this.visiteIntervallePanel.ResumeLayout(false);
            this.visiteIntervallePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.visiteDecalageValeur)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.visiteIntervalleValeur)).EndInit();
            visiteDephasagePanel.ResumeLayout(false);
            visiteDephasagePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.visiteDephasageValeur)).EndInit();

            this.selectionPanel.ResumeLayout(false);
            this.selectionPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.visitesOLV)).EndInit();

            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);

            this.ResumeLayout(false);
        }
    }
}
