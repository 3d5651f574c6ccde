/*
 * Collects visits for a requested date range from Excel workbooks whose names carry a start date
 * and an end date. The public GetVisites lists matching files in a folder and gets each file's
 * period from its name through GetPeriode. It keeps only files whose period overlaps the range,
 * then reads each kept workbook's Visites sheet and keeps the visits whose end falls inside the
 * range. Each workbook is opened and disposed within a single call.
 */
using ClosedXML.Excel;
using WelmeNo.src.util;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace WelmeNo.src.objects.fichiers
{
    /// <summary>
    ///     Traitement du Classeur de Ixnovan.
    /// </summary>
    public class FichierVisites
    {
        /// <summary>
        /// Each ? stands for one date digit; the fixed layout sets where the two dates sit in the
        /// name.
        /// </summary>
        public const string FORMAT_FICHIER = "visites ???????? ????????.xlsx";
        private const string FORMAT_DATE = "yyyyMMdd";
        /// <summary>
        /// Offsets into the file name. "visites " has 8 characters, so the start date begins at 8.
        /// That 8-digit date plus one space ends at 16, so the end date begins at 17.
        /// </summary>
        private const int INDICE_DATE_DEBUT = 8;//'visites ????????b?"
        private const int INDICE_DATE_FIN = 17;

        /// <summary>
        /// Header titles looked up in the sheet's first row; the switch matches them exactly and is
        /// case-sensitive.
        /// </summary>
        private const string COLONNE_ANIMAL = "ANIMAL";
        private const string COLONNE_AUGE = "AUGE";
        private const string COLONNE_ALIMENT = "ALIMENT";
        private const string COLONNE_DEBUT = "DEBUT";
        private const string COLONNE_FIN = "FIN";
        private const string COLONNE_QUANTITE = "QUANTITE";

        /// <summary>
        ///     Trie les fichiers de visites dans des dictionnaires sur base de leur date de début,
        ///     puis récupère bêtement toutes les visites correspondant à chaque date comprise dans {dateDebut, dateFinIncluse}.
        /// </summary>
        /// <param name="dossier"></param>
        /// <param name="dateDebut"></param>
        /// <param name="dateFinIncluse"></param>
        /// <returns></returns>
        public static List<DorsaBexVisite> GetVisites(string dossier, DateTime dateDebut, DateTime dateFinIncluse)
        {
            List<DorsaBexVisite> visites = new List<DorsaBexVisite>();

            string[] cheminsFichiers = Directory.GetFiles(dossier, FORMAT_FICHIER);
            //groupage par periode
            if (cheminsFichiers.Length != 0)
            {
                Periode periodeDataBrute = new Periode(dateDebut, dateFinIncluse);
                // Groups the files by the period parsed from their names, then drops groups whose
                // period does not overlap the requested range, with both ends included. A name
                // that does not fit the date layout makes ParseExact throw.
                Dictionary<Periode, List<string>> fichiersParPeriode = cheminsFichiers.GroupBy(c => GetPeriode(c), c => c).ToDictionary(g => g.Key, g => g.ToList()).
                    Where(kvp => kvp.Key.Matches(periodeDataBrute, false, false)).ToDictionary(kvp => kvp.Key, kvp => kvp.Value);

                foreach (KeyValuePair<Periode, List<string>> periodeEtFichiers in fichiersParPeriode)
                {
                    foreach (string cheminFichier in periodeEtFichiers.Value)
                    {
                        // The name period only selects files. Each visit is still kept only if its
                        // end time lies between dateDebut and dateFinIncluse, both included,
                        // because a file can hold visits outside its named dates.
                        visites.AddRange(GetVisites(cheminFichier).Where(v => periodeDataBrute.Contains(v.DateHeureFin, false, false)));
                    }
                }
            }

            return visites;
        }

        /// <summary>
        ///     Se limite à la période qui est dans le nom de fichier, les données brutes peuvent être hors de ces dates.
        /// </summary>
        /// <param name="cheminFichier"></param>
        /// <returns></returns>
        private static Periode GetPeriode(string cheminFichier)
        {
            string nomFichier = Path.GetFileName(cheminFichier);
            DateTime dateDebut = DateTime.ParseExact(nomFichier.Substring(INDICE_DATE_DEBUT, FORMAT_DATE.Length), FORMAT_DATE, CultureInfo.CurrentCulture);
            DateTime dateFin = DateTime.ParseExact(nomFichier.Substring(INDICE_DATE_FIN, FORMAT_DATE.Length), FORMAT_DATE, CultureInfo.CurrentCulture);
            // Moves the end to the last second of its day so that the whole named day is covered;
            // for example, a parsed midnight becomes 23:59:59 of the same day.
            dateFin = dateFin.AddDays(1).AddSeconds(-1);
            return new Periode(dateDebut, dateFin);
        }

        /// <summary>
        ///     Se base EXCLUSIVEMENT sur les visites, après on filtre en fonction des dates de début et fin possiblement passées en paramètre.
        /// </summary>
        /// <param name="cheminFichier"></param>
        /// <returns></returns>
        private static List<DorsaBexVisite> GetVisites(string cheminFichier)
        {
            //On ne garde que la sheet "Visites"
            List<DorsaBexVisite> visites = new List<DorsaBexVisite>();
            XLWorkbook workbook = new XLWorkbook(cheminFichier);
            // A workbook with no sheet named Visites adds no visits.
            if(workbook.TryGetWorksheet("Visites", out IXLWorksheet sheet))
            {
                int indiceColonneNumAnimal = -1;            
                int indiceColonneNumAuge = -1;           
                int indiceColonneNumAliment = -1;        
                int indiceColonneDateHeureDebut = -1;   
                int indiceColonneDateHeureFin = -1;         
                int indiceColonneQuantite = -1;          
                // Row 1 holds the column titles. Columns are found by title, so their order in the
                // sheet may vary.
                int indiceEnteteLigne = 1;     

                //entetes
                foreach (IXLCell cellEntete in sheet.Row(indiceEnteteLigne).CellsUsed())
                {
                    string titre = cellEntete.GetString();
                    int indexColonne = cellEntete.WorksheetColumn().ColumnNumber();

                    switch(titre)
                    {
                        case COLONNE_ANIMAL:
                            indiceColonneNumAnimal = indexColonne;
                            break;
                        case COLONNE_AUGE:
                            indiceColonneNumAuge = indexColonne;
                            break;
                        case COLONNE_ALIMENT:
                            indiceColonneNumAliment = indexColonne;
                            break;
                        case COLONNE_DEBUT:
                            indiceColonneDateHeureDebut = indexColonne;
                            break;
                        case COLONNE_FIN:
                            indiceColonneDateHeureFin = indexColonne;
                            break;
                        case COLONNE_QUANTITE:
                            indiceColonneQuantite = indexColonne;
                            break;
                    }
                }

                //dates
                if (indiceColonneNumAnimal != -1 && indiceColonneNumAuge != -1 && indiceColonneNumAliment != -1 && indiceColonneDateHeureDebut != -1 && indiceColonneDateHeureFin != -1 && indiceColonneQuantite != -1)
                {
                    // Skip drops the first used row, which is the header row when row 1 is in use.
                    foreach (IXLRow visite in sheet.RowsUsed().Skip(indiceEnteteLigne))
                    {
                        int numAnimal = visite.Cell(indiceColonneNumAnimal).GetValue<int>();
                        int numAuge = visite.Cell(indiceColonneNumAuge).GetValue<int>();
                        string numAliment = visite.Cell(indiceColonneNumAliment).GetString();
                        DateTime dateDebut = visite.Cell(indiceColonneDateHeureDebut).GetDateTime();
                        DateTime dateFin = visite.Cell(indiceColonneDateHeureFin).GetDateTime();
                        double quantiteEnKg = visite.Cell(indiceColonneQuantite).GetDouble();
                        // Converts the quantity from kilograms to grams and truncates it toward
                        // zero; for example, 0.3456 kg gives 345.6, which is stored as 345. The
                        // duration comes from the difference between the two times.
                        visites.Add(new DorsaBexVisite(numAnimal, numAuge, numAliment, dateDebut, dateFin, (int)(quantiteEnKg * 1000)));
                    }
                }
            }
            // Releases the workbook once its rows have been read.
            workbook.Dispose();
            return visites;
        }
    }
}
