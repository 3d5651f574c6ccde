/*
 * Builds the full path of a dated data file: each subclass supplies the file name pattern and the
 * date format that fills its {0} slot.
 */
using System;
using System.IO;

namespace WelmeNo.src.objects.fichiers
{
    public abstract class AbstractFichier
    {
        protected string dossier;
        protected DateTime date;
        //le chemin complet du fichier
        protected string chemin;

        protected abstract string FormatNom { get; }

        /// <summary>
        ///     yyMMdd
        /// </summary>
        protected abstract string FormatDate { get; }

        protected AbstractFichier(string dossier, DateTime date)
        {
            this.dossier = dossier;
            this.date = date;

            // Calls the overridden FormatNom and FormatDate from the base constructor; the
            // subclasses return fixed strings, so no subclass field is needed yet.
            chemin = dossier + Path.DirectorySeparatorChar + string.Format(FormatNom, date.ToString(FormatDate));
        }
    }
}
