/*
 * Writes one worksheet named "Filtres" with a header row and one row per visit, then saves the
 * workbook to the given path. The run's filter settings are repeated on every row in columns 1 to
 * 6, columns 7 and 8 stay empty, and columns 9 to 21 hold each visit's own values. Dates and the
 * visit duration are written as text through ToString.
 */
using ClosedXML.Excel;
using WelmeNo.src.calcul;
using WelmeNo.src.objects;
using WelmeNo.src.objects.objects;
using System.Collections.Generic;

namespace WelmeNo.src.export
{
    public class ExportExcel
    {
        public void Export(string filePath, int pasDeTemps, double filtreHauteFreq, int filtreBasseFreq, bool normalisation,
            int seuilNbDecimales, int dephasage, List<Visite> visites)
        {
            IXLWorkbook wb = new XLWorkbook();
            IXLWorksheet ws = wb.AddWorksheet("Filtres");

            int ligne = 1;
            ws.Cell(ligne, 1).Value = "Pas de Temps (s)";
            ws.Cell(ligne, 2).Value = "Filtre haute fréquence (s)";
            ws.Cell(ligne, 3).Value = "Filtre basse fréquence (s)";
            ws.Cell(ligne, 4).Value = "Normalisation";
            ws.Cell(ligne, 5).Value = "Seuil nb decimales";
            ws.Cell(ligne, 6).Value = "Dephasage";
            ws.Cell(ligne, 9).Value = "Auge";
            ws.Cell(ligne, 10).Value = "Animal";
            ws.Cell(ligne, 11).Value = "Date";
            ws.Cell(ligne, 12).Value = "Heure Debut";
            ws.Cell(ligne, 13).Value = "Heure Fin";
            ws.Cell(ligne, 14).Value = "Durée Visite";
            ws.Cell(ligne, 15).Value = "Seuil";
            ws.Cell(ligne, 16).Value = "Nb max locaux";
            ws.Cell(ligne, 17).Value = "Indice Jaccard";
            ws.Cell(ligne, 18).Value = "Fréquence Seuil";
            ws.Cell(ligne, 19).Value = "Fréquence Vidéo";
            ws.Cell(ligne, 20).Value = "Pourcentage Seuil";
            ws.Cell(ligne, 21).Value = "Pourcentage Vidéo";

            // ligne is 1 for the header and is incremented before each write, so visit k lands on
            // row k+1; an empty list saves a header-only sheet.
            foreach (var visite in visites)
            {
                ligne++;
                ws.Cell(ligne, 1).Value = pasDeTemps;
                ws.Cell(ligne, 2).Value = filtreHauteFreq;
                ws.Cell(ligne, 3).Value = filtreBasseFreq;
                // Stored as the text True or False rather than as a boolean cell.
                ws.Cell(ligne, 4).Value = normalisation.ToString();
                ws.Cell(ligne, 5).Value = seuilNbDecimales;
                ws.Cell(ligne, 6).Value = dephasage;
                ws.Cell(ligne, 9).Value = visite.Auge;
                ws.Cell(ligne, 10).Value = visite.Animal;
                ws.Cell(ligne, 11).Value = visite.DateLabel;
                ws.Cell(ligne, 12).Value = visite.DateHeureDebut.ToString();
                ws.Cell(ligne, 13).Value = visite.DateHeureFin.ToString();
                ws.Cell(ligne, 14).Value = visite.DureeVisite.ToString();
                ws.Cell(ligne, 15).Value = visite.Seuil;
                ws.Cell(ligne, 16).Value = visite.NbMaxLocaux;
                ws.Cell(ligne, 17).Value = visite.IndiceJaccard;
                ws.Cell(ligne, 18).Value = visite.FrequenceSeuil;
                ws.Cell(ligne, 19).Value = visite.FrequenceVideo;
                ws.Cell(ligne, 20).Value = visite.PourcentageSeuil;
                ws.Cell(ligne, 21).Value = visite.PourcentageVideo;
            }

            // Nothing reaches the disk before this call, and an exception from it propagates to
            // the caller.
            wb.SaveAs(filePath);
        }
    }
}
