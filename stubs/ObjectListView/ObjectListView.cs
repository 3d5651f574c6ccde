// Remplaçant (stubs/) de la classe ObjectListView de la bibliothèque BrightIdeasSoftware, qu'aucun
// registre ne sert ici : une ListView en mode détails dont chaque ligne est un objet et chaque cellule
// la propriété nommée par l'AspectName de sa colonne, lue par réflexion. Seuls les membres appelés par
// WelmeNo sont présents ; les réglages d'apparence sont de simples propriétés.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public class ObjectListView : ListView, ISupportInitialize
    {
        /** Objets affichés, dans l'ordre des lignes. */
        private readonly ArrayList objets = new ArrayList();

        public List<OLVColumn> AllColumns { get; } = new List<OLVColumn>();

        public bool CellEditUseWholeCell { get; set; }
        public string EmptyListMsg { get; set; }
        public bool HeaderUsesThemes { get; set; }
        public bool HeaderWordWrap { get; set; }
        public bool ShowCommandMenuOnRightClick { get; set; }
        public bool SortGroupItemsByPrimaryColumn { get; set; }
        public bool TintSortColumn { get; set; }
        public Color UnfocusedSelectedBackColor { get; set; }
        public Color UnfocusedSelectedForeColor { get; set; }
        public Color SelectedBackColorOrDefault { get; set; } = SystemColors.Highlight;
        public Color SelectedForeColorOrDefault { get; set; } = SystemColors.HighlightText;
        public bool UseAlternatingBackColors { get; set; }
        public bool UseFilterIndicator { get; set; }
        public bool UseFiltering { get; set; }
        public bool UseHotItem { get; set; }
        public string MenuLabelSortAscending { get; set; }
        public string MenuLabelSortDescending { get; set; }
        public string MenuLabelGroupBy { get; set; }
        public string MenuLabelLockGroupingOn { get; set; }
        public string MenuLabelUnlockGroupingOn { get; set; }
        public string MenuLabelTurnOffGroups { get; set; }
        public string MenuLabelUnsort { get; set; }

        /** L'objet de la seule ligne sélectionnée, sinon null. */
        public object SelectedObject
        {
            get { return SelectedItems.Count == 1 ? SelectedItems[0].Tag : null; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /** Affiche AllColumns comme colonnes de la liste. */
        public void RebuildColumns()
        {
            Columns.Clear();
            Columns.AddRange(AllColumns.ToArray());
        }

        /** Une ligne par objet. */
        public void SetObjects(IEnumerable objects)
        {
            objets.Clear();
            foreach (object objet in objects)
            {
                objets.Add(objet);
            }
            BuildList(false);
        }

        /** Reconstruit les lignes depuis les objets, en gardant la sélection si demandé. */
        public void BuildList(bool shouldPreserveState)
        {
            object selection = shouldPreserveState ? SelectedObject : null;
            BeginUpdate();
            Items.Clear();
            foreach (object objet in objets)
            {
                ListViewItem ligne = CreerLigne(objet);
                Items.Add(ligne);
                ligne.Selected = objet == selection;
            }
            EndUpdate();
        }

        /** Rafraîchit les cellules de la ligne de cet objet. */
        public void UpdateObject(object objet)
        {
            int indice = objets.IndexOf(objet);
            if (indice >= 0)
            {
                ListViewItem nouvelle = CreerLigne(objet);
                for (int i = 0; i < nouvelle.SubItems.Count; i++)
                {
                    Items[indice].SubItems[i].Text = nouvelle.SubItems[i].Text;
                }
            }
        }

        // OwnerDraw est demandé par MyObjectListView : le dessin par défaut de la ListView est gardé.
        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        private ListViewItem CreerLigne(object objet)
        {
            string[] cellules = new string[AllColumns.Count];
            for (int i = 0; i < cellules.Length; i++)
            {
                var propriete = objet.GetType().GetProperty(AllColumns[i].AspectName);
                cellules[i] = propriete == null ? "" : System.Convert.ToString(propriete.GetValue(objet, null));
            }
            return new ListViewItem(cellules) { Tag = objet };
        }
    }
}
