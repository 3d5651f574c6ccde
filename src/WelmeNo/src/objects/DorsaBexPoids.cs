using System;

namespace WelmeNo.src.objects
{
    /// <summary>
    ///     Poids DorsaBex.
    /// <br></br>
    /// <br></br>
    ///     Ligne de RAPIDnnmmdd.TXT :
    /// <br></br>
    ///        <c>nbsecondes-depuis-minuit</c> <c>?</c> <c>543</c> <c>3167</c> <c>?</c> <c>?</c> <c>?</c> <c>?</c> <c>?</c> <c>?</c> <c>?</c> <c>?</c> <c>0</c> <c>100</c> <c>100</c> <c>?</c> <c>?</c> <c>?</c> <c>?</c> <c>?</c> <c>?</c> <c>?</c> <c>?</c> <c>?</c>
    /// </summary>
    public class DorsaBexPoids
    {
        /// <summary>
        ///     Nb secondes depuis minuit
        /// </summary>
        public int NbSecondes { get; private set; }
        /// <summary>
        ///     Date de self.date à minuit + <see cref="NbSecondes"/>.
        /// </summary>
        public DateTime DateHeure { get; private set; }
        public int NumAuge { get; private set; }
        public int NumAnimal { get; private set; }
        /// <summary>
        ///     Le poids, en grammes.
        /// </summary>
        public int Poids { get; private set; }
        /// <summary>
        ///     Le poids en kg.
        /// </summary>
        public double PoidsKg { get; private set; }
        /// <summary>
        ///     La photocelle qui était occupée pendant le transit.
        /// <br></br>
        /// <br></br>
        ///     0-1
        /// </summary>
        public int PhotocellCovered { get; private set; }
        /// <summary>
        ///     0: unkown, 1: Open, 2: Awake, 4: Closed ...
        /// </summary>
        public int GatePosition { get; private set; }

        public DorsaBexPoids(DateTime date, int nbSecondes, int numAuge, int numAnimal, int poids, int photocellCovered, int gatePosition)
        {
            this.NbSecondes = nbSecondes;
            // Only the date part of the argument is kept, so any time it carries is dropped. For
            // example nbSecondes 3600 gives 01:00 that day, and 90000 spills into the next day.
            this.DateHeure = date.Date.AddSeconds(nbSecondes);
            this.NumAuge = numAuge;
            this.NumAnimal = numAnimal;
            this.Poids = poids;
            // Grams to kilograms as a double, e.g. 3167 becomes 3.167. Dividing by 1000.0 rather
            // than 1000 keeps the fractional part.
            this.PoidsKg = poids / 1000.0;
            this.PhotocellCovered = photocellCovered;
            this.GatePosition = gatePosition;
        }
    }

}
