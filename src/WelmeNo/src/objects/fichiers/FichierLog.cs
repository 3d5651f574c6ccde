/*
 * Reads one day's visit log, whose name comes from the date, and turns each accepted line into a
 * visit record. GetVisites reads the whole file and keeps only the lines that TryParseLigneLog
 * accepts. A missing file gives an empty list.
 */
using WelmeNo.src.util;
using System;
using System.Collections.Generic;
using System.IO;

namespace WelmeNo.src.objects.fichiers
{
    /// <summary>
    ///     Prend en charge parsing du fichier log  des visites.
    /// </summary>
    public class FichierLog : AbstractFichier
    {
        /// <summary>
        /// Wildcard pattern for log file names, with each ? standing for one character of the date.
        /// </summary>
        public const string FORMAT_FICHIER = "BC??????.LOG";

        protected override string FormatNom { get { return "BC{0}.LOG"; } }
        protected override string FormatDate { get { return "yyMMdd"; } }

        public FichierLog(string dossier, DateTime date) : base(dossier, date)
        {
        }

        public List<DorsaBexVisite> GetVisites()
        {
            List<DorsaBexVisite> retour = new List<DorsaBexVisite>();
            if (File.Exists(chemin))
            {
                string[] lignes = File.ReadAllLines(chemin);
                foreach (string ligne in lignes)
                {
                    if(TryParseLigneLog(ligne, out DorsaBexVisite visite))
                    {
                        retour.Add(visite);
                    }
                }
            }
            return retour;
        }

        /// <summary>
        ///     Ne sert pas s'il y a un write en cours !
        /// </summary>
        /// <returns></returns>
        private bool TryParseLigneLog(string ligne, out DorsaBexVisite visite)
        {
            bool retour = false;
            visite = null;
            string[] parties = Utilitaire.SplitEspaces(ligne.Trim());
            // Only lines that split into exactly 24 fields are treated as visits; any other line
            // is ignored without error.
            if(parties.Length == 24)
            {
                // A line whose field 10 equals 100000 is rejected. Field 10 must parse as an
                // integer, or int.Parse throws and the whole read stops.
                retour = int.Parse(parties[10]) != 100000;

                if (retour)
                {
                    int numAnimal = int.Parse(parties[0]);
                    int numAuge = int.Parse(parties[2]);
                    // The year field holds two digits, so 2000 is added; for example, 19 becomes
                    // 2019.
                    int year = int.Parse(parties[3]) + 2000;
                    int month = int.Parse(parties[4]);
                    int day = int.Parse(parties[5]);
                    int hours = int.Parse(parties[6]);
                    int minutes = int.Parse(parties[7]);
                    int seconds = int.Parse(parties[8]);
                    // The logged time is the end of the visit; the constructor subtracts the
                    // duration from it to get the start.
                    DateTime dateHeure = new DateTime(year, month, day, hours, minutes, seconds);
                    int numAliment = int.Parse(parties[9]);
                    int quantiteConsommee = int.Parse(parties[11]);
                    int duree = int.Parse(parties[21]);

                    visite = new DorsaBexVisite(numAnimal, numAuge, numAliment.ToString(), dateHeure, duree, quantiteConsommee);
                }
            }
            return retour;
        }
    }
}
