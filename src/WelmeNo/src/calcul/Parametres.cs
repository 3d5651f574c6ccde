/*
 * Holds on/off flags and numeric settings in two regions, with every property given a starting
 * value by the constructor and freely settable afterwards.
 */
namespace WelmeNo.src.calcul
{
    public class Parametres
    {
        #region coches (activites)
        public bool IsPasDeTempsActif { get; set; }

        public bool IsFiltreHauteFrequenceActif { get; set; }

        public bool IsFiltreBasseFrequenceActif { get; set; }

        public bool IsNormalisationActif { get; set; }

        public bool IsSeuilActif { get; set; }
        #endregion

        #region valeurs
        public int PasDeTemps { get; set; }

        public double FiltreHauteFrequence { get; set; }

        public int FiltreBasseFrequence { get; set; }

        public int SeuilNbDecimales { get; set; }

        public double SeuilMin { get; set; }

        public double SeuilMax { get; set; }

        public int FenetreCalculMaxLocaux { get; set; }

        public int IntervalleDeTemps { get; set; }
        
        public int DecalageDansVisite { get; set; }

        public int Dephasage { get; set; }

        #endregion

        /// <summary>
        /// Every flag starts on. With PasDeTemps 1, a FiltreHauteFrequence of 3 would give a
        /// one-sample radius in CalculFiltres.FiltreHauteFrequence and a FiltreBasseFrequence of 15
        /// a 15-sample window, if passed there; SeuilMin is below SeuilMax, so the order of the two
        /// clamps in Seuil does not matter here.
        /// </summary>
        public Parametres()
        {
            IsPasDeTempsActif = true;
            IsFiltreHauteFrequenceActif = true;
            IsFiltreBasseFrequenceActif = true;
            IsNormalisationActif = true;
            IsSeuilActif = true;
            PasDeTemps = 1;
            FiltreHauteFrequence = 3;
            FiltreBasseFrequence = 15;
            SeuilNbDecimales = 2;
            SeuilMin = 0.02;
            SeuilMax = 0.1;
            FenetreCalculMaxLocaux = 2;
            IntervalleDeTemps = 5;
            DecalageDansVisite = 0;
            Dephasage = 13;
        }
    }
}
