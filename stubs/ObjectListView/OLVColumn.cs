// Remplaçant (stubs/) des classes OLVColumn et FilterMenuBuilder de la bibliothèque BrightIdeasSoftware :
// une colonne qui nomme la propriété affichée, et les libellés statiques du menu de filtre.
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public class OLVColumn : ColumnHeader
    {
        /** Nom de la propriété de l'objet affichée dans la colonne. */
        public string AspectName { get; set; }
    }

    public class FilterMenuBuilder
    {
        public static string CLEAR_ALL_FILTERS_LABEL = "Clear All Filters";
        public static string APPLY_LABEL = "Apply";
        public static string FILTERING_LABEL = "Filtering";
        public static string SELECT_ALL_LABEL = "Select All";
    }
}
