using System;

namespace WelmeNo.src.objects
{
    /// <summary>
    ///     Visites DorsaBex.
    /// <para>
    ///     Ligne de BCnnmmdd.log :
    /// </para>
    /// <br></br>
    ///         <c>2</c> <c>1?</c> <c>543</c> <c>19</c> <c>09</c> <c>09</c> <c>09</c> <c>06</c> <c>09</c> <c>1</c> <c>100000</c> <c>0</c> <c>0</c> <c>0</c> <c>1</c> <c>0</c> <c>0</c> <c>100</c> <c>100</c> <c>90</c> <c>0</c> <c>90</c> <c>0</c> <c>?</c> <c>63</c> <c>?</c> <c>?</c>
    ///         <br></br>
    ///         <br></br>
    ///         <c>numAnimal</c> <c>numAuge</c> <c>?</c> <c>year</c> <c>month</c> <c>day</c> <c>hours</c> <c>minutes</c> <c>seconds</c> <c>numAliment</c> <c>?</c> <c>?</c> <c>?</c> <c>?</c> <c>?</c> <c>?</c> <c>?</c> <c>?</c> <c>?</c> <c>?</c> <c>durée-en-secondes?</c> <c>?</c> <c>quantiteconsommee-en-grammes</c> <c>?</c> <c>?</c> 
    ///         <br></br>
    ///         <br></br>
    ///     NB : 13 lignes par visite. Horrible mais fiable et with worry.
    /// </summary>
    public class DorsaBexVisite
    {
        /// <summary>
        /// All properties have private setters, so a visit cannot change after it is built.
        /// </summary>
        public int NumAnimal { get; private set; }
        public int NumAuge { get; private set; }
        public string NumAliment { get; private set; }
        public DateTime DateHeureDebut { get; private set; }
        public DateTime DateHeureFin { get; private set; }
        /// <summary>
        ///     la durée de visite, en secondes ! 
        /// </summary>
        public int Duree { get; private set; }
        /// <summary>
        ///     La quantité consommée, en grammes.
        /// </summary>
        public int QuantiteConsommee { get; private set; }
        /// <summary>
        ///     Constructeur.
        ///     DAte de début calculée sur base de date et durée.
        /// </summary>
        /// <param name="numAnimal"></param>
        /// <param name="numAuge"></param>
        /// <param name="numAliment"></param>
        /// <param name="dateHeureFin"></param>
        /// <param name="duree"></param>
        /// <param name="quantiteConsommee"></param>
        public DorsaBexVisite(int numAnimal, int numAuge, string numAliment, DateTime dateHeureFin, int duree, int quantiteConsommee) : this(numAnimal, numAuge, numAliment, dateHeureFin, quantiteConsommee)
        {
            // The start time is worked out backwards from the end time, e.g. end 09:06:09 with
            // duree 90 gives start 09:04:39. A negative duree would put the start after the end.
            this.DateHeureDebut = dateHeureFin.AddSeconds(-duree);
            this.Duree = duree;
        }
        /// <summary>
        ///     Constructeur.
        ///     Durée calculée sur base dates de début et de fin.
        /// </summary>
        /// <param name="numAnimal"></param>
        /// <param name="numAuge"></param>
        /// <param name="numAliment"></param>
        /// <param name="dateHeureDebut"></param>
        /// <param name="dateHeureFin"></param>
        /// <param name="quantiteConsommee"></param>
        public DorsaBexVisite(int numAnimal, int numAuge, string numAliment, DateTime dateHeureDebut, DateTime dateHeureFin, int quantiteConsommee) : this(numAnimal, numAuge, numAliment, dateHeureFin, quantiteConsommee)
        {
            this.DateHeureDebut = dateHeureDebut;
            // The duration is cut to whole seconds, e.g. 90.8 s becomes 90. If the end comes
            // before the start, the result is negative.
            this.Duree = (int)(dateHeureFin - dateHeureDebut).TotalSeconds;
        }
        /// <summary>
        ///     Constructeur qui ne set pas <see cref="DateHeureDebut"/> et <see cref="Duree"/>.
        /// </summary>
        /// <param name="numAnimal"></param>
        /// <param name="numAuge"></param>
        /// <param name="numAliment"></param>
        /// <param name="dateHeureFin"></param>
        /// <param name="quantiteConsommee"></param>
        private DorsaBexVisite(int numAnimal, int numAuge, string numAliment, DateTime dateHeureFin, int quantiteConsommee)
        {
            this.NumAnimal = numAnimal;
            this.NumAuge = numAuge;
            this.NumAliment = numAliment;
            this.DateHeureFin = dateHeureFin;
            this.QuantiteConsommee = quantiteConsommee;
        }
    }
}
