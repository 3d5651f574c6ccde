using WelmeNo.src.util;
using System;

namespace WelmeNo.src.objects
{
    public class Periode
    {
        //c'est inclus les dates debut et fin !
        public DateTime DateDebut { get; private set; }
        public DateTime DateFinIncluse { get; private set; }

        /// <summary>
        ///     Constructeur.
        /// </summary>
        /// <param name="dateDebut"></param>
        /// <param name="dateFinIncluse"></param>
        public Periode(DateTime dateDebut, DateTime dateFinIncluse)
        {
            this.DateDebut = dateDebut;
            this.DateFinIncluse = dateFinIncluse;
        }

        //prioritaire à l'argument si les deux sont marqués !
        public bool Contains(DateTime date,  bool isDateSansHeureThis = false, bool isDateSansHeureArg = false)
        {
            // A single date is treated as a zero-length period, with the date as both its start
            // and its end.
            return Contains(date, date, isDateSansHeureThis, isDateSansHeureArg);
        }

        //prioritaire à l'argument si les deux sont marqués !
        public bool Contains(DateTime dateDebut, DateTime dateFin, bool isDateSansHeureThis = false, bool isDateSansHeureArg = false)
        {
            // The arguments are passed to Matches swapped (dateFin as the start, dateDebut as the
            // end). With the end included, the test becomes this.DateDebut <= dateDebut and
            // finThis >= dateFin, so the given range must lie fully inside this one.
            return this.Matches(dateFin, dateDebut, true, isDateSansHeureThis, isDateSansHeureArg);
        }

        //prioritaire à l'argument si les deux sont marqués !
        public bool Contains(Periode periode, bool isDateSansHeureThis = false, bool isDateSansHeureArg = false)
        {
            return this.Contains(periode.DateDebut, periode.DateFinIncluse, isDateSansHeureThis, isDateSansHeureArg);
        }

        public bool Matches(Periode periode, bool isDateSansHeureThis = false, bool isDateSansHeureArg = false)
        {
            // Overlap test with this period's end included. For example [1 Jan, 5 Jan] and [5 Jan,
            // 9 Jan] match because they share 5 Jan.
            return this.Matches(periode.DateDebut, periode.DateFinIncluse, true, isDateSansHeureThis, isDateSansHeureArg);
        }

        /// <summary>
        ///     Retourne true ssi une période quelconque intersecte this.
        /// </summary>
        /// <param name="dateDebut"></param>
        /// <param name="dateFin"></param>
        /// <param name="isDateFinIncluse"></param>
        /// <returns></returns>
        public bool Matches(DateTime dateDebut, DateTime dateFin, bool isDateFinIncluse = false, bool isDateSansHeureThis = false, bool isDateSansHeureArg = false)
        {
            // Flags that drop the time part are applied to each side separately before any
            // comparison.
            DateTime debutThis = isDateSansHeureThis ? this.DateDebut.Date : this.DateDebut;
            DateTime finThis = isDateSansHeureThis ? this.DateFinIncluse.Date : this.DateFinIncluse;
            DateTime debutArg = isDateSansHeureArg ? dateDebut.Date : dateDebut;
            DateTime finArg = isDateSansHeureArg ? dateFin.Date : dateFin;

            // If this period's end is a null date per Utilitaire.IsDateNull, the end has no upper
            // limit. When isDateFinIncluse is false, the two sides must overlap by more than a
            // single instant.
            return (isDateFinIncluse ? debutThis <= finArg : debutThis < finArg) && (Utilitaire.IsDateNull(finThis) || finThis >= debutArg);
        }

        /// <summary>
        ///     Retourne la plus grande période commune entre this et la période passée en argument, s'il y en a.
        /// </summary>
        /// <param name="periode"></param>
        /// <returns>null s'il n'y en a pas.</returns>
        public Periode GetPeriodeChevauchement(Periode periode)
        {
            // Testing for overlap first guarantees that the Max and Min below give debut <= fin.
            if(!this.Matches(periode))
            {
                return null;
            }

            DateTime debut = Utilitaire.Max(this.DateDebut, periode.DateDebut);
            // A null end of this period has no upper limit, so the other period's end is kept.
            DateTime fin = Utilitaire.IsDateNull(this.DateFinIncluse) ? periode.DateFinIncluse : Utilitaire.Min(this.DateFinIncluse, periode.DateFinIncluse);
            return new Periode(debut, fin);
        }

        public Periode GetPeriodeChevauchement(DateTime dateHeureDebut, DateTime dateHeureFinIncluse)
        {
            return GetPeriodeChevauchement(new Periode(dateHeureDebut, dateHeureFinIncluse));
        }
    }
}
