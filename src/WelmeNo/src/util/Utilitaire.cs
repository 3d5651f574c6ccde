using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ClosedXML.Excel;
using WelmeNo.src.form;

namespace WelmeNo.src.util
{
	public static class Utilitaire
	{
		#region CONSTANTES ET PROPRIETES

		public const int HASHING_MULTIPLIER = 0x1000193; // constante 1000003 probablement mieux répartie mais entraîne un overflow. On garde l'originale 16777619
		/// <summary>
		/// The unchecked cast is required because 0x811c9dc5 is above int.MaxValue, so it wraps to
		/// the negative value in the comment.
		/// </summary>
		public static int HASHING_BASE { get { return unchecked((int)0x811c9dc5); } } // constante -2128831035

		/// <summary>
		/// Only the first character of the culture's separator is kept, which is enough for the
		/// usual "," or ".".
		/// </summary>
		public static char SeparateurDecimal { get { return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0]; } }

		#endregion

		#region METHODES DATES

		public static string AFFICHE_DATE ( DateTime date )
		{
			string chDate = "";
			if ( ! date.Equals ( new DateTime ( 1 , 1 , 1 ) ) )
			{

				chDate = date.ToShortDateString ( );
			}


			return chDate;
		}

		public static bool IsDateNull(DateTime date)
		{
			return date.Equals(default(DateTime));
		}

		public static string FormatShortDateNullable(DateTime date, string chaineSiNulle = "")
		{
			return IsDateNull(date) ? chaineSiNulle : date.ToShortDateString();
		}

		public static string FormatDateISO(DateTime date)
		{
			return date.ToString("yyyy-MM-dd");
		}

		public static string FormatDateJourMois(DateTime date)
		{
			// The "/" is replaced by the current culture's date separator.
			return date.ToString("dd/MM");
		}

		/// <summary>
		/// Worked examples: 2h05m30s gives "2h 5mn 30s"; with mini it gives "2h", because seconds
		/// are always dropped and minutes go from 2 hours up. A zero span gives "0s", or an empty
		/// string with mini.
		/// </summary>
		public static string FormatTimeSpan(TimeSpan timeSpan, bool mini = false)
		{
			IList<string> listeElementsDate = new List<string>();

			int hours = (int)timeSpan.TotalHours;
			// Under one hour TotalMinutes is truncated to the whole minute count. From one hour up
			// only the remainder is shown next to the hours.
			int minutes = hours == 0 ? (int)timeSpan.TotalMinutes : timeSpan.Minutes;
			int seconds = timeSpan.Seconds;

			if(hours > 0)
				listeElementsDate.Add(string.Format("{0:d}h", hours));
			if(minutes > 0)
				if(! mini || hours < 2)
					listeElementsDate.Add(string.Format("{0:d}mn", minutes));
			if(! mini)
				if(seconds > 0 || (hours == 0 && minutes == 0))
					listeElementsDate.Add(string.Format("{0:d}s", seconds));

			return string.Join(" ", listeElementsDate);
		}

		public static string GetNomJour(DateTime date)
		{
			// Always French, whatever the current culture.
			return date.ToString("dddd", new CultureInfo("fr-FR"));
		}

		/// <summary>
		/// Monday gives 0 and Sunday gives 6, because DayOfWeek counts Sunday as 0.
		/// </summary>
		public static int GetIndiceJour(DateTime jour)
		{
			// la date de début est toujours UN LUNDI (avec .NET, Sunday = 0)
			int indiceJour = ((int)jour.DayOfWeek) - 1;
			return indiceJour >= 0 ? indiceJour : 6;
		}

		public static DateTime GetLundi ( DateTime jour)
		{
			// The time of day is kept, only the date moves back.
			return jour.AddDays(-GetIndiceJour(jour));
		}

		public static DateTime Max(params DateTime[] dates)
		{
			// An empty list returns DateTime.MinValue. Min likewise returns MaxValue.
			DateTime max = DateTime.MinValue;
			foreach(DateTime date in dates)
				max = date > max ? date : max;
			return max;
		}

		public static DateTime Max(IList<DateTime> dates)
		{
			return Max(dates.ToArray());
		}

		public static DateTime? Max(params DateTime?[] dates)
		{
			DateTime? max = null;
			foreach(DateTime? date in dates)
				max = max == null || date > max ? date : max;
			return max;
		}

		public static DateTime? Max(IList<DateTime?> dates)
		{
			return Max(dates.ToArray());
		}

		public static DateTime Min(params DateTime[] dates)
		{
			DateTime min = DateTime.MaxValue;
			foreach(DateTime date in dates)
				min = date < min ? date : min;
			return min;
		}

		public static DateTime Min(IList<DateTime> dates)
		{
			return Min(dates.ToArray());
		}

		public static DateTime? Min(params DateTime?[] dates)
		{
			DateTime? min = null;
			foreach(DateTime? date in dates)
				min = min == null || date < min ? date : min;
			return min;
		}

		public static DateTime? Min(IList<DateTime?> dates)
		{
			return Min(dates.ToArray());
		}

		#endregion

		#region METHODES MANIPULATION OBJETS

		public static int? ToNullableInt(string s)
		{
			int i;
			return int.TryParse(s, out i) ? i : (int?)null;
		}

		/// <summary>
		/// Retourne la valeur d'une propriété d'un objet par réflection
		/// </summary>
		/// <param name="objet"></param>
		/// <param name="propriete"></param>
		/// <returns></returns>
		public static object GetValue(object objet, string propriete)
		{
			return objet.GetType().GetProperty(propriete).GetValue(objet, null);
		}

		/// <summary>
		/// Brings anciensObjets in line with nouveauxObjets in place, so callers holding the same
		/// set instance see the change.
		/// </summary>
		public static void Merge<T>(ISet<T> anciensObjets, IEnumerable<T> nouveauxObjets)
		{
			// Parcours des anciens objets qui n'existent plus
			foreach(T t in anciensObjets.Except(nouveauxObjets).ToList()) // on toList quand même un peu à part au cas où, vu qu'on va modifier la liste
				anciensObjets.Remove(t);

			// Parcours des objets nouveaux ou existants
			foreach (T t in nouveauxObjets.Except(anciensObjets))
				anciensObjets.Add(t);
		}

		public static bool StringEqualsOrBlank ( string str1, string str2 )
		{
			// null, "" and whitespace all count as equal to each other.
			return (string.IsNullOrWhiteSpace ( str1 ) && string.IsNullOrWhiteSpace ( str2 )) || str1 == str2;
		}

		#endregion

		#region METHODES MANIPULATION CHAINES

		/// <summary>
		/// Remplace le séparateur décimal (, ou .) par le séparateur du framework .NET s'il est différent
		/// </summary>
		/// <param name="s">chaîne dans laquelle remplacer les séparateurs</param>
		/// <returns></returns>
		public static string GetStringSeparateurDecimal(string s)
		{
			char c = Utilitaire.SeparateurDecimal;
			return (s == null) ? "" : s.Replace('.', c).Replace(',', c);
		}

		public static bool TryGetInt(string chaine, out int valeur, bool videToZero = false)
		{
			if(videToZero && string.IsNullOrWhiteSpace(chaine))
				chaine = "0";
			return int.TryParse(chaine, out valeur);
		}

		public static bool IsInt(string chaine, bool videToZero = false)
		{
			int valeur;
			return TryGetInt(chaine, out valeur, videToZero);
		}

		public static bool TryGetDecimal(string chaine, out decimal valeur, bool videToZero = false)
		{
			string chaine2 = GetStringSeparateurDecimal(chaine);
			// A null input has already become "", so with videToZero it parses as 0.
			if(videToZero && string.IsNullOrWhiteSpace(chaine2))
				chaine2 = "0";
			return decimal.TryParse(chaine2, out valeur);
		}

		public static bool IsDecimal(string chaine, bool videToZero = false)
		{
			decimal valeur;
			return TryGetDecimal(chaine, out valeur, videToZero);
		}

		public static string ToUpper(string s)
		{
			return (s == null) ? "" : s.ToUpper();
		}

		public static bool IsPair(int nombre)
		{
			return nombre % 2 == 0;
		}

		/// <summary>
		/// Rechercher ici supprimer les accents d'une chaîne
		/// https://stackoverflow.com/questions/249087/how-do-i-remove-diacritics-accents-from-a-string-in-net
		/// </summary>
		public static string RemoveDiacritics(string s)
		{
			// FormD splits an accented letter into its base letter plus a combining mark, and the
			// loop drops the mark.
			string normalizedString = s.Normalize(NormalizationForm.FormD);
			StringBuilder stringBuilder = new StringBuilder();

			for(int i = 0; i < normalizedString.Length; i++)
			{
				char c = normalizedString[i];
				if(CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
					stringBuilder.Append(c);
			}
			return stringBuilder.ToString();
		}

		public static string[] Split(string chaine, string separateur)
		{
			return chaine.Split(new string[] { separateur }, StringSplitOptions.RemoveEmptyEntries);
		}

		public static string[] SplitEspaces(string chaine)
		{
			return chaine.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		}

		public static void Split(string chaine, int indice, out string sousChaine1, out string sousChaine2, bool inclureIndiceDansSousChaine2 = false)
		{
			sousChaine1 = chaine.Substring(0, indice);
			sousChaine2 = chaine.Substring(indice + (inclureIndiceDansSousChaine2 ? 0 : 1));
		}

		/// <summary>
		/// The character must be present: IndexOf returns -1 otherwise and Substring throws. For
		/// "a=b=c" and '=' this gives "a" and "b=c", or "=b=c" when the index is included.
		/// </summary>
		public static void SplitFirstIndex(string chaine, char caractere, out string sousChaine1, out string sousChaine2, bool inclureIndiceDansSousChaine2 = false)
		{
			Split(chaine, chaine.IndexOf(caractere), out sousChaine1, out sousChaine2, inclureIndiceDansSousChaine2);
		}

		public static void SplitLastIndex(string chaine, char caractere, out string sousChaine1, out string sousChaine2, bool inclureIndiceDansSousChaine2 = false)
		{
			Split(chaine, chaine.LastIndexOf(caractere), out sousChaine1, out sousChaine2, inclureIndiceDansSousChaine2);
		}

		#endregion

		#region METHODES JAVA / .NET

		/// <summary>
		/// Rend une ligne d'un TableLayout invisible.
		/// </summary>
		/// <param name="tableLayoutPanel"></param>
		/// <param name="control"></param>
		public static void HideRow(TableLayoutPanel tableLayoutPanel, Control control)
		{
			int iRow = tableLayoutPanel.GetRow(control);
			// The row must have its own entry in RowStyles, otherwise the index is out of range.
			tableLayoutPanel.RowStyles[iRow].SizeType = SizeType.Absolute;
			tableLayoutPanel.RowStyles[iRow].Height = 0;
		}

		#endregion

		#region METHODES METIER

		/// <summary>
		/// Affichage de la form de progression + outputWindow pour les traitements longs asychrones
		/// </summary>
		/// <param name="traitement">le traitement (pour appel du BGW / DoWork)</param>
		/// <param name="isTraitementAnnulable">faut-il le rendre annulable ?</param>
		/// <param name="nbElementsTraitement">pour le titre principal (par exemple nombre de lignes importées)</param>
		/// <param name="nbUnitesTraitement">pour le titre principal (par exemple nombre de jours / troupeaux impactés) ; 0 si l'assignation doit être faire par SetProgressBarMax(Max)</param>
		/// <param name="nbEtapesTraitement">pour les sous-titres : étapes avec barre de progression individuelles (0 si aucune étape individuelle)</param>
		/// <param name="titre">nom du traitement (par exemple : "Import des lignes de comptes dans Ginko")</param>
		/// <returns>retour du traitement Annulé / KO / OK</returns>
		public static bool ShowProgressBarForm(Func<BackgroundWorker, bool> traitement, bool isTraitementAnnulable, int nbElementsTraitement, long nbUnitesTraitement, int nbEtapesTraitement, string titre)
		{
			using (ProgressBarForm formTraitementLong = new ProgressBarForm(traitement, isTraitementAnnulable, nbElementsTraitement, nbUnitesTraitement, nbEtapesTraitement, titre))
			{
				// ShowDialog blocks until the form closes, so the result is read only after the work
				// has finished.
				formTraitementLong.ShowDialog();
				return formTraitementLong.ValeurRetourTraitement;
			}
		}

		#endregion
	}
}
