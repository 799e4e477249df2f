using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace Elredor.Common.Controls
{
    /// <summary>
    /// Drop-down lookup grid shared by several master input controls; it reparents itself under the
    /// focused master's parent, filters a copy of the source table by that master's text and writes
    /// the chosen row's value back into it.
    /// </summary>
    public class SlaveDataGrid : DataGridView
    {
        /// <summary>
        /// Per-master settings: where the grid appears for that master and which column supplies
        /// the value copied back into it.
        /// </summary>
        private class MasterInfo 
        {
           public Control MasterControl;
           public Rectangle position;
           public string column_value;
        }

        #region Declarazione variabili

        /// <summary>
        /// Column names are inserted unquoted into the RowFilter expression, so each must be a
        /// plain identifier valid in a DataView filter.
        /// </summary>
        string[] columns_to_search;
        /// <summary>
        /// Set by any key press or focus entering a master and cleared once a value is copied back;
        /// while false, text changes do not refilter, so writing the chosen value into the master
        /// does not reopen the grid.
        /// </summary>
        bool is_opened;
        /// <summary>
        /// True while the grid resizes: Mono's DataGridView raises Scroll from its own resize, and
        /// that is no scroll of the user's.
        /// </summary>
        bool is_resizing;
        MasterInfo current_master_info;
        DataTable data_source;
        Dictionary<string, MasterInfo> master_controls;
        public event SlaveGridMatchEvent SlaveGridMatch;
        public event SlaveGridOnOpen SlaveGridOpen;
        bool show_all_rows_without_text;
        public bool ShowAllRowsOnEmptyControl 
        {
            set { show_all_rows_without_text = value; }
            get { return show_all_rows_without_text; }
        }
        string base_filter;
        string base_sort;
        SearchTypeEnum search_type;

        #endregion

        #region Enum e delegati

        /// <summary>
        /// contains matches the text anywhere in a column (LIKE '%text%'); start matches only at
        /// the beginning (LIKE 'text%').
        /// </summary>
        public enum SearchTypeEnum
        { 
            contains,
            start
        }

        public delegate void SlaveGridMatchEvent(Control sender, Control master_control);
        public delegate void SlaveGridOnOpen(Control sender, Control master_control);

        #endregion

        #region Proprietà

        /// <summary>
        /// Extra filter expression combined with AND with the search filter; an empty string means
        /// no extra condition.
        /// </summary>
        public string BaseFilter
        {
            get { return base_filter; }
            set { base_filter = value; }
        }

        public string BaseSort
        {
            get { return base_sort; }
            set { base_sort = value; }
        }

        public SearchTypeEnum SearchType
        {
            get { return search_type; }
            set { search_type = value; }
        }
        #endregion
        
        /// <summary>
        /// Costruttore per la griglia di SlaveDataGrid
        /// </summary>
        /// <param name="name">Il nome del controllo</param>
        /// <param name="columns_to_search">I campi della tabella sorgente che andranno ricercati con i dati immessi in input nei controlli master (inseriti con il metodo AddMaster)</param>
        /// <param name="columns_to_show">I campi della tabella sorgente che andranno mostrati nella griglia</param>
        /// <param name="values">la tabella sorgente che viene assegnata al controllo (ricercando solo nei campi inseriti nel parametro precedente) e che verrà mostrato nella griglia con i campi del parametro  "columns_to_show"</param>
        public SlaveDataGrid(string name,  string[] columns_to_search, string[] columns_to_show, DataTable values)
            :base()
        {
            Name = name;

            base_filter = string.Empty;
            base_sort =  string.Empty;

            this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.MultiSelect = false;
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.AutoGenerateColumns = false;
            this.AutoSize = false;
            this.BorderStyle = BorderStyle.None;
            this.ReadOnly = true;
            this.ShowEditingIcon = false;
            this.ShowRowErrors = true;
            this.RowHeadersVisible = false;
            this.VirtualMode = false;
            this.ColumnHeadersVisible = false;
            this.columns_to_search = columns_to_search;

            this.data_source = values;

            this.master_controls = new Dictionary<string,MasterInfo>();
            this.show_all_rows_without_text = false;

            this.TabStop = false;
            this.ResizeRedraw = false;

            this.ImeMode = ImeMode.NoControl;

            search_type = SearchTypeEnum.contains;

            is_opened = false;
            current_master_info = null;

            DataGridViewTextBoxColumn column = null;

            // Only the first column is forced to width 88, and the last one added fills the
            // remaining width; with no columns, nothing is set to fill.
            foreach (string show_col in columns_to_show)
            {
                column = new DataGridViewTextBoxColumn();
                column.DataPropertyName = column.Name = show_col;
                this.Columns.Add(column);
                this.Columns[0].Width = 88;
            }

            if (column != null)
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            this.CellClick += new DataGridViewCellEventHandler(SlaveDataGrid_CellClick);

            this.Scroll += new ScrollEventHandler(SlaveDataGrid_Scroll);

            this.KeyDown += new KeyEventHandler(SlaveDataGrid_KeyDown);
            this.KeyPress += new KeyPressEventHandler(SlaveDataGrid_KeyPress);

            // The grid starts hidden with zero size; it is shown only once a master filters and
            // finds rows.
            this.Visible = false;
            this.Width = this.Height = 0;
        }


        public DataTable DataTableSource
        {
            get { return data_source; } 
            set { data_source = value; }
        }

        /// <summary>
        /// Si aggiunge una master (controllo di input da cui il la dataGrid recupera i dati di input durante la ricerca delle corrispondenze con la tabella sorgente)
        /// </summary>
        /// <param name="control">Il controllo di input che farà da master per il controllo dataGrid</param>
        /// <param name="position">La posizione (Xy, dimensione) in cui verrà mostrato il controllo dataGrid rispetto al controllo master</param>
        /// <param name="column_value">Il campo della tabella che dovrà corrispondere con il valore in input nel controllo master per recuperare tutti i campi associati</param>
        public void AddMaster(Control control, Rectangle position, string column_value) 
        {
            control.KeyDown += new KeyEventHandler(MasterControl_KeyDown);
            control.TextChanged += new EventHandler(MasterControl_TextChanged);
            control.Leave += new EventHandler(MasterControl_Leave);
            control.Enter += new EventHandler(MasterControl_Enter);

            MasterInfo masterInfo = new MasterInfo();
            masterInfo.MasterControl = control;
            masterInfo.position = position;
            masterInfo.column_value = column_value;

            // Masters are keyed by control Name, so two masters with the same name throw here, and
            // an unnamed master cannot be looked up later.
            master_controls.Add(control.Name, masterInfo);
        }

        /// <summary>
        /// Metodo della chiamata del controllo dentro al form: viene mostrata dentro il controllo la tabella dati trovati, attraverso parametri di input nel caso non si volesse usare le posizioni dei controlli specificati nelle Master
        /// </summary>
        /// <param name="rec">Il rettangolo indicante la posizione dell'origine del controllo da mostrare (X,Y) e le sue dimensioni "Max" (Larghezza e Altezza) max dati i controlli inferiori</param>
        public void Show(Rectangle rec)
        {
            Top = rec.Top;
            Left = rec.Left;
            Size = rec.Size;
        }

        #region Metodi

        /// <summary>
        /// Rebuilds the row filter from the master's text and decides whether to show the grid and
        /// how tall it should be.
        /// </summary>
        private void Filter(MasterInfo master_info) 
        {
            Control masterControl = master_info.MasterControl;

            string textmatch = masterControl.Text;

            DataView dataView = this.DataSource as DataView;

            bool show = true;
            if (dataView != null)
            {
                // Quotes, semicolons, newlines, the LIKE wildcards * and % and the ? are turned
                // into spaces so the typed text cannot break or widen the filter expression.
                string searchText = textmatch.Replace('\'', ' ');
                searchText = searchText.Replace(';', ' ');
                searchText = searchText.Replace('\n', ' ');
                searchText = searchText.Replace('*', ' ');
                searchText = searchText.Replace('?', ' ');
                searchText = searchText.Replace('%', ' ');

                try
                {
                    string filter = string.Empty;
                    // Each search column gets its own LIKE term and the terms are joined with OR,
                    // so a row matches when any column matches.
                    if (searchText != string.Empty)
                    {
                        foreach (string searchField in columns_to_search)
                        {


                            if (filter != string.Empty)
                                filter += " OR ";
                            switch (search_type)
                            {
                                case SearchTypeEnum.contains:
                                    filter += string.Format(" {0} Like '%{1}%'", searchField, searchText);
                                    break;
                                case SearchTypeEnum.start:
                                    filter += string.Format(" {0} Like '{1}%'", searchField, searchText);
                                    break;
                            }
                        }
                        if (base_filter != string.Empty)
                            filter = string.Format("({0}) AND ({1})", base_filter, filter);
                    }
                    else if (!show_all_rows_without_text)
                        filter = "1=0";
                    else
                        filter = base_filter;

                    dataView.RowFilter = filter;

                    dataView.Sort = base_sort;
                }
                catch
                {
                    show = false;
                }

            }

            // The grid shows only for the focused master and only when at least one row matches.
            if (show && dataView != null && dataView.Count > 0 && masterControl.Focused)
            {
                if(masterControl.Text.Trim() == string.Empty && !show_all_rows_without_text)
                {
                    show = false;
                }
                
                // A single match whose value already equals the master's text hides the grid,
                // because there is nothing left to pick.
                if (dataView.Count == 1)
                {
                    show = dataView[0][master_info.column_value].ToString() != masterControl.Text;
                }
            }
            else
                show = false;

            {
                // Height is the sum of the row heights plus 5, capped by the master's rectangle
                // and by the space left in the parent. For example, with three rows of 22, the
                // height is 71 if both caps allow it.
                int height = 5;


                if (show)
                {
                    if (!Visible)
                    {
                        BringToFront();
                        this.Visible = true;
                    }

                    foreach (DataGridViewRow row in Rows)
                        height += row.Height;

                    if (ColumnHeadersVisible)
                        height += ColumnHeadersHeight;

                    this.Height = height > master_info.position.Height ? master_info.position.Height : height;
                    if (Height > Parent.Height - Top - 5)
                        Height = Parent.Height - Top - 5;
                }
                else
                {
                    SendToBack();
                    this.Visible = false;
                }
            }
        }

        private void HideSlave()
        {
            this.Visible = false; this.Width = this.Height = 0;

            // DataSource is set to a DataView, not a DataTable, so this branch only runs if a
            // caller assigned a table directly.
            DataTable dataTable = DataSource as DataTable;
            if (dataTable != null)
            {
                dataTable.DefaultView.RowFilter = string.Empty;
                current_master_info = null;
            }
            ClearSelection();
            SendToBack();
        }

        #endregion

        #region Eventi dataGrid

        void SlaveDataGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if (current_master_info != null)                
            {
                Control masterControl = current_master_info.MasterControl;

                if (e.KeyData == Keys.Return)
                {
                    if (SelectedRows.Count > 0)
                    {
                        is_opened = false;
                        DataGridViewRow row = SelectedRows[0];

                        CopyDataToControl(masterControl, row);

                        HideSlave();
                    }
                }
                else if (e.KeyData == Keys.Escape)
                    HideSlave();
            }
        }

        void SlaveDataGrid_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (current_master_info != null)
            {
                // Typing while the grid has focus moves focus back to a TextBox master and replays
                // the character there, so the user can keep typing.
                TextBox textbox = current_master_info.MasterControl as TextBox;
                if (textbox != null)
                {
                    if (textbox.Focus())
                    {
                        textbox.SelectionStart = textbox.Text.Length;
                        SendKeys.Send("+^%~(){}[]".IndexOf(e.KeyChar) >= 0 ? "{" + e.KeyChar + "}" : e.KeyChar.ToString());
                    }
                }
            }
        }

        void SlaveDataGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            is_opened = false;

            if (current_master_info != null)
            {
                // A header click gives RowIndex -1, which makes this indexer throw.
                DataGridViewRow row = Rows[e.RowIndex];
                ClearSelection();
                row.Selected = true;

                CopyDataToControl(current_master_info.MasterControl, row);
            }

            HideSlave();
        }

        protected override void OnResize(EventArgs e)
        {
            is_resizing = true;
            base.OnResize(e);
            is_resizing = false;
        }

        void SlaveDataGrid_Scroll(object sender, ScrollEventArgs e)
        {
            // A scroll the user makes focuses the grid; one raised by a resize leaves the focus
            // in the master, which would otherwise leave and hide the grid.
            if (!Focused && !is_resizing)
                Focus();
        }

        #endregion

        #region Metodi di utilità

        private void CopyDataToControl(Control target_control, DataGridViewRow selected_row)
        {
            // Nothing is copied into a master that is empty.
            if (target_control.Text != string.Empty)
            {
                string key = target_control.Name;
                if (master_controls.ContainsKey(key))
                {
                    MasterInfo masterInfo = master_controls[key];

                    // The cell value is cast to string, so a non-string or DBNull value in that
                    // column throws.
                    string row_selected = (string)selected_row.Cells[masterInfo.column_value].Value;
                    masterInfo.MasterControl.Text = row_selected;
                    if (SlaveGridMatch != null)
                        SlaveGridMatch(this, masterInfo.MasterControl);
                }
            }
        }

        #endregion

        #region Eventi del control Master 

        void MasterControl_TextChanged(object sender, EventArgs e)
        {
            if (is_opened)
            {
                Control control = (Control)sender;
                string key = control.Name;
                if (master_controls.ContainsKey(key))
                {
                    MasterInfo masterInfo = master_controls[key];
                   current_master_info = masterInfo;
                    Filter(masterInfo);
                }
            }
        }

        void MasterControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key in a master enables refiltering on the next text change.
            is_opened = true;
            Control masterControl = sender as Control;

            // Up and Down move focus to the grid and forward the key, so the arrows move the
            // selected row.
            if (e.KeyData == Keys.Up)                
            {
                if (!Focused)
                    Focus();

                OnKeyDown(e);
            }
            else if (e.KeyData == Keys.Down)                
            {

                if (!Focused)
                    Focus();
                OnKeyDown(e);
            }
            else if (e.KeyData == Keys.Return)            
            {
                if (SelectedRows.Count > 0)
                {
                    is_opened = false;
                    DataGridViewRow row = SelectedRows[0];

                    if (masterControl == this)
                        masterControl = current_master_info.MasterControl;
                      
                    CopyDataToControl(masterControl, row);
           
                    HideSlave();
                }
            }
            else if (e.KeyData == Keys.Escape)            
            {
                if (masterControl == null)
                    return;

                HideSlave();
            }
        }


        void MasterControl_Leave(object sender, EventArgs e)
        {
            // Hides the grid unless focus is moving into the grid itself, so clicking a row does
            // not close it first. Mono raises Leave before the focus moves, once the container's
            // active control is already the grid.
            if (GetContainerControl().ActiveControl != this)
            {
                current_master_info = null;
                is_opened = false;
                HideSlave();
            }
        }

        void MasterControl_Enter(object sender, EventArgs e)
        {
            is_opened = true;
            Control control = (Control)sender;
            string key = control.Name;
            if (master_controls.ContainsKey(key))
            {
                MasterInfo masterInfo = master_controls[key];
                current_master_info = masterInfo;

                // The grid is moved into the master's container so that its position rectangle is
                // relative to that container.
                if (Parent != masterInfo.MasterControl.Parent)
                {
                    if (Parent != null)
                        Parent.Controls.Remove(this);

                    masterInfo.MasterControl.Parent.Controls.Add(this);
                }

                Top = masterInfo.position.Top;
                Left = masterInfo.position.Left;
                Size = masterInfo.position.Size; 

                if(SlaveGridOpen != null)
                    SlaveGridOpen(this, masterInfo.MasterControl);

                if (data_source != null)
                {
                    // Each time a master gains focus the grid binds to a fresh copy of the table,
                    // so changes to DataTableSource take effect then and filtering never touches
                    // the caller's table.
                    DataTable dtNewData = data_source.Copy();
                    DataSource = dtNewData.DefaultView;
                }

                Filter(masterInfo);
                ClearSelection();
            }
        }
        #endregion

        #region Evento del control slave (griglia)

        void SlaveDataGrid_Enter(object sender, EventArgs e)
        {
        }
        #endregion

        
    }
}
