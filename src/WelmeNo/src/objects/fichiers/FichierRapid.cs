/*
 * Reads one day's weighing file, named from the date as yyMMdd with a .txt extension. Each line
 * with exactly 16 fields becomes a weight record, and other lines are skipped. A missing file
 * gives an empty list.
 */
using WelmeNo.src.util;
using System;
using System.Collections.Generic;
using System.IO;

namespace WelmeNo.src.objects.fichiers
{
    public class FichierRapid : AbstractFichier
    {
        protected override string FormatNom { get { return "{0}.txt"; } }
        protected override string FormatDate { get { return "yyMMdd"; } }

        public FichierRapid(string dossier, DateTime date) : base(dossier, date)
        {
        }

        public List<DorsaBexPoids> GetPoids()
        {
            List<DorsaBexPoids> retour = new List<DorsaBexPoids>();
            if (File.Exists(chemin))
            {
                foreach (string ligne in File.ReadAllLines(chemin))
                {
                    if (TryParseLigneRapid(ligne, out DorsaBexPoids poids))
                    {
                        retour.Add(poids);
                    }
                }
            }
            return retour;
        }

        /// <summary>
        ///     Ne sert pas à vérifier si c'est bien la bonne ligne.
        ///     On se contente de juger si c'est pesée ou passage de gaxh.
        /// </summary>
        /// <param name="ligne"></param>
        /// <returns></returns>
        private bool TryParseLigneRapid(string ligne, out DorsaBexPoids poids)
        {
            poids = null;
            string[] parties = Utilitaire.SplitEspaces(ligne.Trim());
            // Field count is the only check. A 16-field line with a non-numeric value in a used
            // field makes int.Parse throw, which aborts the whole read.
            bool retour = parties.Length == 16;
            if (retour)
            {
                int nbSecondes = int.Parse(parties[0]);
                int numAuge = int.Parse(parties[1]);
                int numAnimal = int.Parse(parties[2]);
                int poidsInt = int.Parse(parties[3]);
                int photocellCovered = int.Parse(parties[10]);
                int gatePosition = int.Parse(parties[11]);

                // The file's date is passed in so that the record can add the
                // seconds-since-midnight field to that day's midnight.
                poids = new DorsaBexPoids(date, nbSecondes, numAuge, numAnimal, poidsInt, photocellCovered, gatePosition);
            }
            return retour;
        }
    }
}
