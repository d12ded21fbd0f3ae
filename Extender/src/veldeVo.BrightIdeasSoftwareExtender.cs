/*
 * Provides the shared logic that the extended list and tree views delegate to for column
 * filtering. Menu text is looked up through a per-language dictionary that is filled lazily, so
 * every caller of T sees the same SelectedLanguage and Translations state. The extended controls
 * call OnControlCreated before their base creation logic, which lets subscribers of the static
 * event set each control up. When a column's filter menu is built, FilteringMenuIntegration
 * translates the stock items, classifies the column's type with FormatFromType and, for text or
 * numeric columns, adds items that open the filter dialog or clear the column's filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;

using BrightIdeasSoftware;

namespace veldeVo
{
    public static class BrightIdeasSoftwareExtender
    {
        #region Translate Section
        public enum Languages
        {
            ENG,
            ITA
        }
        /// <summary>
        /// ENG has no entries in the table, so under the default language T returns each key
        /// unchanged; the English text doubles as the lookup key.
        /// </summary>
        public static Languages SelectedLanguage = BrightIdeasSoftwareExtender.Languages.ENG;

        public static Dictionary<BrightIdeasSoftwareExtender.Languages, Dictionary<String, String>> Translations = new Dictionary<BrightIdeasSoftwareExtender.Languages, Dictionary<string, string>>();

        /// <summary>
        /// The table loads only while Translations is empty, so if outside code has already added
        /// any language to this public dictionary, the built-in Italian entries are never loaded.
        /// </summary>
        public static void InitializeTranslation()
        {
            if (Translations.Count == 0)
            {
                // Translations for ITALY..
                AddTranslation(Languages.ITA, "Filtering", "Filtra risultati");
                AddTranslation(Languages.ITA, "Clear All Filters", "Rimuovi tutti i filtri");
                AddTranslation(Languages.ITA, "Remove advanced filter on '", "Rimuovi filtro avanzato da '");
                AddTranslation(Languages.ITA, "Advanced filter on '", "Filtro avanzato su '");
                AddTranslation(Languages.ITA, "Contains", "Contiene");
                AddTranslation(Languages.ITA, "Does Not Contain", "Non contiene");
                AddTranslation(Languages.ITA, "Begins With", "Inizia con");
                AddTranslation(Languages.ITA, "Ends With", "Finisce con");
                AddTranslation(Languages.ITA, "Equals", "Uguale a");
                AddTranslation(Languages.ITA, "Does Not Equal", "Diverso da");
                AddTranslation(Languages.ITA, "Greater Than Or Equal To", "Maggiore o uguale di");
                AddTranslation(Languages.ITA, "Less Than Or Equal To", "Minore o uguale di");
                AddTranslation(Languages.ITA, "Greater Than", "Maggiore di");
                AddTranslation(Languages.ITA, "Less Than", "Minore di");
                AddTranslation(Languages.ITA, "Please check the value you entered...", "Per favore, verifica il valore che hai inserito...");
                AddTranslation(Languages.ITA, "Error...", "Errore...");
                AddTranslation(Languages.ITA, "Filter on '", "Filtro su '");
                AddTranslation(Languages.ITA, "AND", "E");
                AddTranslation(Languages.ITA, "OR", "O");
                AddTranslation(Languages.ITA, "Case sensitive", "Sensibilità maiuscolo / minuscolo");
                AddTranslation(Languages.ITA, "Apply", "Applica");
            }
        }

        /// <summary>
        /// Creates the language's inner dictionary on first use; adding a key that already exists
        /// overwrites the earlier translation instead of throwing.
        /// </summary>
        private static void AddTranslation(BrightIdeasSoftwareExtender.Languages Lang, string Key, string Translation)
        {
            Dictionary<string, string> lngDict = null;
            if (Translations.ContainsKey(Lang) == false)
            {
                lngDict = new Dictionary<string, string>();
                Translations.Add(Lang, lngDict);
            }
            // Re-reads from the outer dictionary so that both the newly created and the existing
            // case continue with the same inner dictionary.
            lngDict = Translations[Lang];
            if (lngDict.ContainsKey(Key) == false)
                lngDict.Add(Key, Translation);
            else
                lngDict[Key] = Translation;
        }

        /// <summary>
        /// Ensures the table is loaded on every call, then falls back to the key itself. For
        /// example, with ITA selected T("Equals") returns "Uguale a", while T("Sort") returns
        /// "Sort" because it has no entry.
        /// </summary>
        public static String T(String szCODE)
        {
            BrightIdeasSoftwareExtender.InitializeTranslation();
            if (Translations.ContainsKey(SelectedLanguage))
                if (Translations[SelectedLanguage].ContainsKey(szCODE))
                    return Translations[SelectedLanguage][szCODE];
            return szCODE;
        }
        #endregion

        //This delegate is used to intercept the OnControlCreated event in OLV. Since column filtering code and custom filter dialog code is in intenal OLV events we need to intercept for custom initialization purposes also on our extended classes
        public delegate void BrightIdeas_CommonInitialize_Handler(VirtualObjectListView listOrTree);
        //There is no way to intercept this event directly since it's internal to OLV classes. We need to inject custom initialization code to make filtering work also on our custom extended classes
        public static event BrightIdeas_CommonInitialize_Handler BrightIdeas_CommonInitialize;
        /// <summary>
        /// Does nothing when no handler is subscribed; otherwise every subscriber receives the
        /// control that is being created.
        /// </summary>
        public static void OnControlCreated(VirtualObjectListView listOrTree)
        {
            if (BrightIdeas_CommonInitialize != null) BrightIdeas_CommonInitialize(listOrTree);
        }



        /// <summary>
        /// Given a type receives the clasification of data- Added by veldeVo to support column filtering dialog
        /// </summary>
        /// <param name="t">The Type of Column/Data to Evaluate</param>
        /// <returns>A string corresponding to the generic formatting of the type given as parameter</returns>
        public static string FormatFromType(Type t)
        {
            // Enums must be checked first because GetTypeCode returns the underlying integral code
            // for an enum, which would otherwise be classified as "NUMBER".
            if (t.IsEnum) return String.Empty;
            switch (Type.GetTypeCode(t))
            {
                // DBNull is grouped with strings, matching FilteringMenuIntegration, which treats
                // DBNull or missing column types as string.
                case TypeCode.DBNull:
                case TypeCode.String:
                    return "STRING";
                case TypeCode.Boolean:
                    return String.Empty;
                case TypeCode.Char:
                    return String.Empty;
                case TypeCode.SByte:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    return "NUMBER";
                case TypeCode.DateTime:
                    return String.Empty;
                // An empty result means the column gets no advanced filter items, which is the
                // case for booleans, chars, dates and any other object type.
                case TypeCode.Empty:
                case TypeCode.Object:
                default:
                    return String.Empty;
            }
        }


        #region Filtering Logic

        //Code from this page: http://sourceforge.net/projects/objectlistview/forums/forum/810508/topic/5355088

        /// <summary>
        /// Handle the ResetColumnFiltering method.
        /// </summary>
        public static void ResetColumnFiltering(VirtualObjectListView listOrTree)
        {
            // Walks AllColumns rather than the visible Columns, so hidden columns lose their
            // value-based filters too.
            foreach (OLVColumn col in listOrTree.AllColumns)
                col.ValueBasedFilter = null;
        }

        /// <summary>
        /// Adds custom menu commands to the column filtering menu.
        /// AND this is the code added by veldeVo to handle new commands and context menu items arrangement
        /// </summary>
        /// <param name="strip">The menu that is being constructed</param>
        /// <param name="columnIndex">The index of the column the menu is for</param>
        public static void FilteringMenuIntegration(ToolStripDropDown strip, int columnIndex, VirtualObjectListView listOrTree)
        {
            // Only FastDataListViewEx tracks whether a column menu is open; the flag is cleared by
            // the strip's Closed event.
            FastDataListViewEx fdlvEx = listOrTree as FastDataListViewEx;
            if (fdlvEx != null)
            {
                fdlvEx.IsColumnMenuActive = true;
                strip.Closed += (s, ea) => { fdlvEx.IsColumnMenuActive = false; };
            }
            OLVColumn col = listOrTree.Columns[columnIndex] as OLVColumn;
            ToolStripMenuItem tsm = null;
            // When the base class produced no items, a "Filtering" item is created with only
            // "Clear All Filters", tagged with the column so its click handler can find the list.
            if (strip.Items.Count == 0)
            {
                tsm = strip.Items.Add(T("Filtering")) as ToolStripMenuItem;
                ToolStripItem newTsiCleanAllFilter = new ToolStripMenuItem(T("Clear All Filters"));
                tsm.DropDownItems.Add(newTsiCleanAllFilter);
                newTsiCleanAllFilter.Tag = col;
                newTsiCleanAllFilter.Click += new EventHandler(tsiRemoveAllFilters_Click);
            }
            else
            {
                // Translates the top item and the first and last entries of its submenu, which are
                // the stock entries produced by the base menu.
                strip.Items[0].Text = T(strip.Items[0].Text); //Translate the menu voice..
                tsm = strip.Items[0] as ToolStripMenuItem;
                if (tsm.DropDownItems.Count > 0)
                {
                    tsm.DropDownItems[0].Text = T(tsm.DropDownItems[0].Text); //Translate the menu voice..
                    tsm.DropDownItems[tsm.DropDownItems.Count-1].Text = T(tsm.DropDownItems[tsm.DropDownItems.Count - 1].Text); //Translate the menu voice..
                }
            }
            // Replaces the column's Tag with an anonymous object holding the type; a null or
            // DBNull DataType falls back to string.
            if (col.DataType != null && col.DataType != typeof(DBNull))
                col.Tag = new { DataType = col.DataType};
            else
                col.Tag = new { DataType = typeof(string) };
            dynamic tmp = col.Tag;
            if (tmp == null) return;
            string format = FormatFromType(tmp.DataType);
            // For example, the class is "NUMBER" for an Int32 column and empty for a DateTime
            // column, so only the first gets the advanced items.
            if (format == "STRING" || format == "NUMBER")
            {
                // Hides every submenu entry except the first before insertion. Both new items are
                // inserted at index 0, so with stock entries [A, B, C] the result is [Advanced
                // filter, Remove advanced filter, A, B hidden, C hidden].
                for (int i = 1; i < tsm.DropDownItems.Count; i++) tsm.DropDownItems[i].Visible = false;
                ToolStripItem removeColumnFilter = new ToolStripMenuItem(T("Remove advanced filter on '") + col.Text + "'");
                tsm.DropDownItems.Insert(0, removeColumnFilter);
                removeColumnFilter.Tag = col;
                removeColumnFilter.Click += new EventHandler(tsiRemoveColumnFilter_Click);

                ToolStripItem tsiColumnFilter = new ToolStripMenuItem(T("Advanced filter on '") + col.Text + "'...");
                tsm.DropDownItems.Insert(0, tsiColumnFilter);
                tsiColumnFilter.Tag = col;
                tsiColumnFilter.Click += new EventHandler(tsiColumnFilter_Click);
            }
        }

        /// <summary>
        /// The menu item's Tag carries the column; the dialog is modal and is disposed when it
        /// closes.
        /// </summary>
        public static void tsiColumnFilter_Click(Object sender, EventArgs e)
        {
            OLVColumn col = (sender as ToolStripItem).Tag as OLVColumn;
            using FilterDialog fd = new FilterDialog(col);
            fd.ShowDialog();
        }

        /// <summary>
        /// Clears both the value-based filter and the chosen values, then reapplies column
        /// filtering on the owning list so the rows refresh.
        /// </summary>
        public static void tsiRemoveColumnFilter_Click(Object sender, EventArgs e)
        {
            OLVColumn col = (sender as ToolStripItem).Tag as OLVColumn;
            VirtualObjectListView lv = col.ListView as VirtualObjectListView;
            col.ValueBasedFilter = null;
            col.ValuesChosenForFiltering.Clear();
            lv.UpdateColumnFiltering();
        }

        /// <summary>
        /// Calls the list's own ResetColumnFiltering; on the extended classes that override routes
        /// back through the static ResetColumnFiltering above before the base reset runs.
        /// </summary>
        public static void tsiRemoveAllFilters_Click(Object sender, EventArgs e)
        {
            OLVColumn col = (sender as ToolStripItem).Tag as OLVColumn;
            VirtualObjectListView lv = col.ListView as VirtualObjectListView;
            lv.ResetColumnFiltering();
        }

        #endregion
    }
}
