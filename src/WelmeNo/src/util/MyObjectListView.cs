/*
 * An ObjectListView preset for detail view with filtering, sort menus, alternating row colours and
 * French menu labels, plus Init to replace the columns and data in one call. Init clears the items
 * and the column list, installs the given columns and rebuilds the visible ones. Only then does it
 * set the objects, so they render against the new columns.
 */
using BrightIdeasSoftware;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WelmeNo.src.util
{
    public class MyObjectListView : ObjectListView
    {
        public MyObjectListView() : base()
        {
            AllowColumnReorder = true;
            AllowDrop = true;
            EmptyListMsg = "Aucun élément";
            FullRowSelect = true;
            HeaderUsesThemes = false;
            HeaderWordWrap = true;
            HideSelection = false;
            OwnerDraw = true;
            ShowCommandMenuOnRightClick = true;
            ShowGroups = false;
            ShowItemToolTips = true;
            SortGroupItemsByPrimaryColumn = false;
            TintSortColumn = true;
            // Copying the focused selection colours keeps the selection looking the same when the
            // list loses focus.
            UnfocusedSelectedBackColor = SelectedBackColorOrDefault;
            UnfocusedSelectedForeColor = SelectedForeColorOrDefault;
            UseAlternatingBackColors = true;
            UseFilterIndicator = true;
            UseFiltering = true;
            UseHotItem = true;
            View = View.Details;

            MenuLabelSortAscending = "Tri ascendant";
            MenuLabelSortDescending = "Tri descendant";
            MenuLabelGroupBy = "Grouper par '{0}'";
            MenuLabelLockGroupingOn = "Bloquer le regroupement sur '{0}'";
            MenuLabelUnlockGroupingOn = "Débloquer le regroupement sur '{0}'";
            MenuLabelTurnOffGroups = "Dégrouper";
            MenuLabelUnsort = "Annuler tri";

            // These labels are static fields of FilterMenuBuilder, so they affect every
            // ObjectListView in the process and are reassigned by each new instance.
            FilterMenuBuilder.CLEAR_ALL_FILTERS_LABEL = "Effacer les filtres";
            FilterMenuBuilder.APPLY_LABEL = "Appliquer";
            FilterMenuBuilder.FILTERING_LABEL = "Filtrer";
            FilterMenuBuilder.SELECT_ALL_LABEL = "Sélectionner Tout";
        }

        public Type TypeObjets { get; private set; }

        public void Init(params OLVColumn[] colonnes)
        {
            Init(null, colonnes);
        }

        public void Init(IEnumerable objects, params OLVColumn[] colonnes)
        {
            Clear();
            AllColumns.Clear();
            AllColumns.AddRange(colonnes);
            RebuildColumns();

            if (objects != null)
            {
                SetObjects(objects);
            }
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
