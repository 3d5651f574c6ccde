using WelmeNo.src.objects;
using System;
using System.Collections.Generic;
using System.Linq;

namespace WelmeNo.src.objects.objects
{
    /// <summary>
    /// The class that correspond to a visite in the database 
    /// </summary>
    public class Visite
    {
        /// <summary>
        /// visite id
        /// </summary>
        public int Id { get; private set; }

        /// <summary>
        /// trough in witch eating happens 
        /// </summary>
        public int Auge { get; private set; }

        /// <summary>
        /// animal wich eat 
        /// </summary>
        public string Animal { get;  private set; }

        /// <summary>
        /// date and time of the start visit 
        /// </summary>
        public DateTime DateHeureDebut { get; private set; }

        /// <summary>
        /// date and time of the end of the visit
        /// </summary>
        public DateTime DateHeureFin { get; private set; }

        /// <summary>
        /// the total time of the visit 
        /// </summary>
        public TimeSpan DureeVisite
        {
            // Negative if the end is before the start.
            get => DateHeureFin - DateHeureDebut;
        }

        /// <summary>
        /// the eating in the visit 
        /// </summary>
        public List<Eating> Eatings { get; private set; }

        /// <summary>
        /// the video serie datas in the visit 
        /// </summary>
        public Dictionary<DateTime, int> DonneesVideo { get; private set; }

        /// <summary>
        /// the rapid without filters give the weight during the visit 
        /// </summary>
        public List<RapidObject> RapidsSansFiltres { get; private set; }

        /// <summary>
        /// the rapid with the filters given the weight during the visit
        /// </summary>
        public List<RapidObject> RapidsAvecFiltres { get; set; }

        /// <summary>
        /// the seuil serie datas 
        /// </summary>
        public Dictionary<DateTime, int> DonneesSeuil { get; set; }

        /// <summary>
        /// the local max of the rapids weight
        /// </summary>
        public List<RapidObject> MaxLocaux { get; set; }

        /// <summary>
        /// the seuil value 
        /// </summary>
        public double Seuil { get; set; }

        /// <summary>
        /// gives the minimum weight of the rapids without filters
        /// </summary>
        public double MinPoidsRapidSansFiltres => RapidsSansFiltres.Min(r => r.Poids);

       

        /// <summary>
        /// gives the maximum weight of the rapids without filters
        /// </summary>
        public double MaxPoidsRapidSansFiltres => RapidsSansFiltres.Max(r => r.Poids);

       

        /// <summary>
        /// gives the minimum of the rapids with filters
        /// </summary>
        public double MinPoidsRapidAvecFiltres => RapidsAvecFiltres.Min(r => r.Poids);

        /// <summary>
        /// gives the maximum of the rapids with filters 
        /// </summary>
        public double MaxPoidsRapidAvecFiltres => RapidsAvecFiltres.Max(r => r.Poids);

        /// <summary>
        /// gives the number of local max in the visit 
        /// </summary>
        public int NbMaxLocaux => MaxLocaux == null ? 0 : MaxLocaux.Count;

        /// <summary>
        /// the jaccard index of the visit 
        /// </summary>
        public double IndiceJaccard { get; set; }

        /// <summary>
        /// the video serie frequency 
        /// </summary>
        public double FrequenceVideo { get; set; }

        /// <summary>
        /// the seuil serie frequency 
        /// </summary>
        public double FrequenceSeuil { get; set; }

        /// <summary>
        /// the seuil serie percentage 
        /// </summary>
        public double PourcentageSeuil { get; set; }

        /// <summary>
        /// the video serie percentage 
        /// </summary>
        public double PourcentageVideo { get; set; }

       

        
        /// <summary>
        /// Formatted with the current culture's short date pattern.
        /// </summary>
        public string DateLabel => DateHeureDebut.ToShortDateString();

        /// <summary>
        /// the beginning time in label 
        /// </summary>
        /// <returns>the beginning time in label </returns>
        public string HeureDebutLabel => DateHeureDebut.ToString("HH:mm:ss");

        /// <summary>
        /// the end time in label
        /// </summary>
        /// <returns>the end time in label</returns>
        public string HeureFinLabel => DateHeureFin.ToString("HH:mm:ss");

        /// <summary>
        /// the duration in label 
        /// </summary>
        /// <returns>the duration in label</returns>
        public string DureeVisiteLabel => DureeVisite.ToString(@"hh\:mm\:ss");

        /// <summary>
        /// the jaccard index into label 
        /// </summary>
        /// <returns>the jaccard index in label</returns>
        public string IndiceJaccardLabel => IndiceJaccard.ToString();

        /// <summary>
        /// the video frequency in label
        /// </summary>
        /// <returns>the video frequency in label</returns>
        public string FrequenceVideoLabel => FrequenceVideo.ToString();

        /// <summary>
        /// the seuil frequency in label
        /// </summary>
        /// <returns>the seuil frequency in label</returns>
        public string FrequenceSeuilLabel => FrequenceSeuil.ToString();

        /// <summary>
        /// the seuil percentage in label
        /// </summary>
        /// <returns>the seuil percentage in label</returns>
        public string PourcentageSeuilLabel => PourcentageSeuil.ToString();

        /// <summary>
        /// the video percentage in label
        /// </summary>
        /// <returns>the video percentage in label</returns>
        public string PourcentageVideoLabel => PourcentageVideo.ToString();
        /// <summary>
        /// constructor 
        /// </summary>
        /// <param name="id">the id of the visit</param>
        /// <param name="auge"> the trough in witch eating happens</param>
        /// <param name="animal">the animal wich eat </param>
        /// <param name="dateHeureDebut">the start date and time</param>
        /// <param name="dateHeureFin">the end date and time</param>
        public Visite(int id, int auge, string animal, DateTime dateHeureDebut, DateTime dateHeureFin)
        {
            Id = id;
            Auge = auge;
            Animal = animal;
            DateHeureDebut = dateHeureDebut;
            DateHeureFin = dateHeureFin;
            // Every collection starts empty rather than null, so the period getters and
            // NbMaxLocaux work before any data is loaded.
            Eatings = new List<Eating>();
            DonneesVideo = new Dictionary<DateTime, int>();
            RapidsSansFiltres = new List<RapidObject>();
            RapidsAvecFiltres = new List<RapidObject>();
            DonneesSeuil = new Dictionary<DateTime, int>();
            MaxLocaux = new List<RapidObject>();
            IndiceJaccard = 0;
            PourcentageVideo = 0;
            PourcentageSeuil = 0;
            FrequenceSeuil = 0;
            FrequenceVideo = 0;
        }
      /// <summary>
      /// gets the video dates datas during an time interval 
      /// </summary>
      /// <param name="dateHeureDebut">the beginning of the interval</param>
      /// <param name="dateHeureFin">the end of the interval </param>
      /// <returns>the video dates datas</returns>
        public Dictionary<DateTime, int> GetDonneesVideoPeriode(DateTime dateHeureDebut, DateTime dateHeureFin) =>
            DonneesVideo.Where(d => d.Key >= dateHeureDebut && d.Key <= dateHeureFin).ToDictionary(d => d.Key, d => d.Value);

        /// <summary>
        /// gets the rapids datas without filters during an time interval 
        /// </summary>
        /// <param name="dateHeureDebut">the beginning of the interval</param>
        /// <param name="dateHeureFin">the end of the interval </param>
        /// <returns>the rapids datas without filters</returns>
        public List<RapidObject> GetRapidsSansFiltresPeriode(DateTime dateHeureDebut, DateTime dateHeureFin) =>
            RapidsSansFiltres.Where(r => r.DateHeureDephasage >= dateHeureDebut && r.DateHeureDephasage <= dateHeureFin).ToList();

        /// <summary>
        /// gets the rapids datas with filters during an time interval 
        /// </summary>
        /// <param name="dateHeureDebut">the beginning of the interval</param>
        /// <param name="dateHeureFin">the end of the interval </param>
        /// <returns>the rapids datas with filters</returns>
        public List<RapidObject> GetRapidsAvecFiltresPeriode(DateTime dateHeureDebut, DateTime dateHeureFin) =>
            RapidsAvecFiltres.Where(r => r.DateHeureDephasage >= dateHeureDebut && r.DateHeureDephasage <= dateHeureFin).ToList();

        /// <summary>
        /// gets the seuil dates datas during an time interval 
        /// </summary>
        /// <param name="dateHeureDebut">the beginning of the interval</param>
        /// <param name="dateHeureFin">the end of the interval </param>
        /// <returns>the seuil dates datas</returns>
        public Dictionary<DateTime, int> GetDonneesSeuilPeriode(DateTime dateHeureDebut, DateTime dateHeureFin) =>
            DonneesSeuil.Where(d => d.Key >= dateHeureDebut && d.Key <= dateHeureFin).ToDictionary(d => d.Key, d => d.Value);

        /// <summary>
        /// gets the local max datas during an time interval 
        /// </summary>
        /// <param name="dateHeureDebut">the beginning of the interval</param>
        /// <param name="dateHeureFin">the end of the interval </param>
        /// <returns>the local max datas</returns>
        public List<RapidObject> GetMaxLocauxPeriode(DateTime dateHeureDebut, DateTime dateHeureFin) =>
            MaxLocaux.Where(r => r.DateHeureDephasage >= dateHeureDebut && r.DateHeureDephasage <= dateHeureFin).ToList();
    }
}
