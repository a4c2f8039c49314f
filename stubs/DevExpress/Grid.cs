// Stand-in for DevExpress XtraGrid (GridControl, GridView, GridColumn and their option, event and
// hit-info types), built on a plain Windows Forms DataGridView in virtual mode. A row handle is the
// row's index in the bound list; the grid shows the rows that pass the find panel, in list order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    /// <summary>Hosts the DataGridView and, above it, the find panel; MainView fills both.</summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        internal readonly DataGridView Tablo;
        internal readonly Panel BulPaneli;
        internal readonly TextBox BulKutusu;
        object dataSource;
        BaseView mainView;
        bool baslatiliyor;

        public GridControl()
        {
            Tablo = new DataGridView
            {
                Dock = DockStyle.Fill,
                VirtualMode = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false
            };
            BulKutusu = new TextBox { Dock = DockStyle.Fill };
            BulPaneli = new Panel { Dock = DockStyle.Top, Height = BulKutusu.PreferredHeight + 6, Padding = new Padding(3), Visible = false };
            BulPaneli.Controls.Add(BulKutusu);
            Controls.Add(Tablo);
            Controls.Add(BulPaneli);
            // Keys and double clicks reach the grid control as if it were the table itself; mouse
            // points are given in the grid control's coordinates.
            Tablo.KeyDown += (s, e) =>
            {
                OnKeyDown(e);
                if (!e.Handled)
                    (mainView as GridView)?.TusaBasildi(e);
            };
            Tablo.MouseDoubleClick += (s, e) => OnMouseDoubleClick(new MouseEventArgs(e.Button, e.Clicks, e.X + Tablo.Left, e.Y + Tablo.Top, e.Delta));
        }

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null)
                    value.GridControl = this;
            }
        }

        /// <summary>A list of rows; anything else shows no rows.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                if (!baslatiliyor)
                    (mainView as GridView)?.VeriBagla();
            }
        }

        public void ForceInitialize()
        {
            CreateControl();
        }

        public void BeginInit()
        {
            baslatiliyor = true;
        }

        public void EndInit()
        {
            baslatiliyor = false;
            (mainView as GridView)?.VeriBagla();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        GridControl gridControl;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                if (gridControl == value)
                    return;
                gridControl = value;
                Baglandi();
            }
        }

        internal abstract void Baglandi();
        public abstract void BeginInit();
        public abstract void EndInit();
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    /// <summary>DisplayText starts as the formatted Value; what a handler leaves in it is shown in the cell.</summary>
    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, object value, string displayText)
        {
            Column = column;
            Value = value;
            DisplayText = displayText;
        }

        public GridColumn Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }

    public class ColumnViewOptionsFind
    {
        readonly Action degisti;
        bool alwaysVisible;

        internal ColumnViewOptionsFind(Action degisti)
        {
            this.degisti = degisti;
        }

        /// <summary>Shows the find panel; its text keeps the rows that contain it in a visible column.</summary>
        public bool AlwaysVisible { get { return alwaysVisible; } set { alwaysVisible = value; degisti(); } }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }

    public class GridOptionsBehavior
    {
        readonly Action degisti;
        bool readOnly;

        internal GridOptionsBehavior(Action degisti)
        {
            this.degisti = degisti;
        }

        public bool ReadOnly { get { return readOnly; } set { readOnly = value; degisti(); } }
    }

    public class GridOptionsSelection
    {
        readonly Action degisti;
        bool multiSelect;
        GridMultiSelectMode multiSelectMode;

        internal GridOptionsSelection(Action degisti)
        {
            this.degisti = degisti;
        }

        public bool MultiSelect { get { return multiSelect; } set { multiSelect = value; degisti(); } }

        /// <summary>CheckBoxRowSelect (with MultiSelect) adds a check-box column in front; its header ticks or clears every shown row.</summary>
        public GridMultiSelectMode MultiSelectMode { get { return multiSelectMode; } set { multiSelectMode = value; degisti(); } }
    }

    public class GridOptionsView
    {
        readonly Action degisti;
        bool columnAutoWidth = true;

        internal GridOptionsView(Action degisti)
        {
            this.degisti = degisti;
        }

        /// <summary>True stretches the columns over the grid's width in proportion to their widths.</summary>
        public bool ColumnAutoWidth { get { return columnAutoWidth; } set { columnAutoWidth = value; degisti(); } }
    }

    public class GridView : BaseView
    {
        const int GecersizSatir = int.MinValue;
        IList satirlar = new object[0];
        PropertyDescriptorCollection alanlar = PropertyDescriptorCollection.Empty;
        readonly List<int> gorunen = new List<int>();
        readonly HashSet<int> secili = new HashSet<int>();
        internal readonly List<GridColumn> GorunurSutunlar = new List<GridColumn>();
        int kilit, secimKilidi;
        bool secimBekliyor, esitleniyor;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            OptionsBehavior = new GridOptionsBehavior(SutunlariEsitle);
            OptionsSelection = new GridOptionsSelection(SutunlariEsitle);
            OptionsView = new GridOptionsView(SutunlariEsitle);
            OptionsFind = new ColumnViewOptionsFind(Yenile);
        }

        public GridColumnCollection Columns { get; }
        public GridOptionsBehavior OptionsBehavior { get; }
        public GridOptionsSelection OptionsSelection { get; }
        public GridOptionsView OptionsView { get; }
        public ColumnViewOptionsFind OptionsFind { get; }
        /// <summary>
        /// Only stored: this stub never reads it and draws no preview text, which a DevExpress
        /// GridView shows under each row when OptionsView.ShowPreview is on.
        /// </summary>
        public string PreviewFieldName { get; set; } = "";

        public event SelectionChangedEventHandler SelectionChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event EventHandler ColumnFilterChanged;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event KeyEventHandler KeyDown;

        internal void TusaBasildi(KeyEventArgs e)
        {
            KeyDown?.Invoke(this, e);
        }

        internal override void Baglandi()
        {
            DataGridView t = GridControl.Tablo;
            t.CellValueNeeded += Tablo_CellValueNeeded;
            t.CellValuePushed += Tablo_CellValuePushed;
            t.CellMouseClick += Tablo_CellMouseClick;
            t.ColumnWidthChanged += Tablo_ColumnWidthChanged;
            GridControl.BulKutusu.TextChanged += (s, e) =>
            {
                SatirlariYenile();
                ColumnFilterChanged?.Invoke(this, EventArgs.Empty);
            };
            VeriBagla();
        }

        public override void BeginInit()
        {
            kilit++;
        }

        public override void EndInit()
        {
            kilit--;
            SutunlariEsitle();
        }

        #region Veri

        /// <summary>Takes the grid's data source: rows, their fields, and columns when there are none yet.</summary>
        internal void VeriBagla()
        {
            if (GridControl == null)
                return;
            // Only an IList gives rows here. A DataTable or other IListSource, which DevExpress
            // binds through its list, shows no rows in this stub.
            satirlar = GridControl.DataSource as IList ?? new object[0];
            alanlar = TypeDescriptor.GetProperties(SatirTipi(satirlar));
            secili.Clear();
            if (Columns.Count == 0)
                PopulateColumns();
            else
                Yenile();
        }

        static Type SatirTipi(IList liste)
        {
            Type tip = liste.GetType().GetProperty("Item", new[] { typeof(int) })?.PropertyType;
            if (tip != null && tip != typeof(object))
                return tip;
            return liste.Count > 0 && liste[0] != null ? liste[0].GetType() : typeof(object);
        }

        /// <summary>One column per field of the rows (lists of values excepted), captioned with the field's display name.</summary>
        public void PopulateColumns()
        {
            kilit++;
            Columns.Temizle();
            foreach (PropertyDescriptor alan in alanlar)
            {
                if (!alan.IsBrowsable || (alan.PropertyType != typeof(string) && typeof(IEnumerable).IsAssignableFrom(alan.PropertyType)))
                    continue;
                GridColumn sutun = new GridColumn { FieldName = alan.Name, Caption = alan.DisplayName };
                Columns.Ekle(sutun);
                GorunurSutunlar.Add(sutun);
            }
            kilit--;
            Yenile();
        }

        public int RowCount { get { return gorunen.Count; } }

        public object GetRow(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < satirlar.Count ? satirlar[rowHandle] : null;
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            object satir = GetRow(rowHandle);
            PropertyDescriptor alan = satir == null || fieldName == null ? null : alanlar.Find(fieldName, false);
            return alan?.GetValue(satir);
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return GetRowCellValue(rowHandle, column?.FieldName);
        }

        /// <summary>Rows are not grouped, so every data row sits at level 0 and has no parent row.</summary>
        public int GetRowLevel(int rowHandle)
        {
            // Fixed at 0 because this stub cannot group; in DevExpress a data row under group rows
            // has a level above 0.
            return 0;
        }

        public int GetParentRowHandle(int rowHandle)
        {
            // Always int.MinValue here, whereas DevExpress returns the handle of the enclosing
            // group row when rows are grouped.
            return GecersizSatir;
        }

        /// <summary>The first shown row from startRowHandle on whose cell in column equals value, or int.MinValue.</summary>
        public int LocateByValue(int startRowHandle, GridColumn column, object value)
        {
            foreach (int satir in gorunen)
            {
                if (satir >= startRowHandle && Equals(GetRowCellValue(satir, column), value))
                    return satir;
            }
            return GecersizSatir;
        }

        public int FocusedRowHandle
        {
            get
            {
                DataGridViewCell hucre = GridControl?.Tablo.CurrentCell;
                return hucre == null || hucre.RowIndex >= gorunen.Count ? GecersizSatir : gorunen[hucre.RowIndex];
            }
            set
            {
                int sira = gorunen.IndexOf(value);
                DataGridView t = GridControl?.Tablo;
                DataGridViewColumn ilk = t?.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
                if (sira >= 0 && ilk != null)
                    t.CurrentCell = t.Rows[sira].Cells[ilk.Index];
            }
        }

        string GorunenMetin(int satir, GridColumn sutun)
        {
            object deger = GetRowCellValue(satir, sutun);
            string metin = sutun.ColumnEdit != null ? sutun.ColumnEdit.DisplayFormat.Bicimle(deger) : Convert.ToString(deger, CultureInfo.CurrentCulture);
            if (CustomColumnDisplayText != null)
            {
                CustomColumnDisplayTextEventArgs e = new CustomColumnDisplayTextEventArgs(sutun, deger, metin);
                CustomColumnDisplayText(this, e);
                metin = e.DisplayText;
            }
            return metin;
        }

        /// <summary>Writes an edited cell back into the row (converted to the field's type) and reports it.</summary>
        void DegerYaz(int satir, GridColumn sutun, object deger)
        {
            PropertyDescriptor alan = alanlar.Find(sutun.FieldName, false);
            if (alan == null || alan.IsReadOnly)
                return;
            Type tip = Nullable.GetUnderlyingType(alan.PropertyType) ?? alan.PropertyType;
            string metin = deger as string;
            try
            {
                if (metin != null && tip != typeof(string))
                    deger = metin.Length == 0 ? null : TypeDescriptor.GetConverter(tip).ConvertFromString(null, CultureInfo.CurrentCulture, metin);
                alan.SetValue(GetRow(satir), deger);
            }
            catch (Exception ex) when (ex is FormatException || ex is NotSupportedException || ex.InnerException is FormatException)
            {
                MessageBox.Show(ex.Message, sutun.Caption);
                return;
            }
            // Reported once the table has finished its edit, so a handler may rebind the grid.
            GridControl.BeginInvoke(new Action(() => CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(satir, sutun, deger))));
        }

        #endregion

        #region Seçim

        public void SelectRow(int rowHandle)
        {
            if (gorunen.Contains(rowHandle) && secili.Add(rowHandle))
                SecimBildir(CollectionChangeAction.Add, rowHandle);
        }

        public void UnselectRow(int rowHandle)
        {
            if (secili.Remove(rowHandle))
                SecimBildir(CollectionChangeAction.Remove, rowHandle);
        }

        public void ClearSelection()
        {
            if (secili.Count == 0)
                return;
            secili.Clear();
            SecimBildir(CollectionChangeAction.Refresh, GecersizSatir);
        }

        public int[] GetSelectedRows()
        {
            return secili.OrderBy(s => s).ToArray();
        }

        public int SelectedRowsCount { get { return secili.Count; } }

        /// <summary>Until the matching EndSelection, changes are gathered into one Refresh notice.</summary>
        public void BeginSelection()
        {
            secimKilidi++;
        }

        public void EndSelection()
        {
            if (--secimKilidi > 0 || !secimBekliyor)
                return;
            secimBekliyor = false;
            SecimBildir(CollectionChangeAction.Refresh, GecersizSatir);
        }

        void SecimBildir(CollectionChangeAction islem, int satir)
        {
            if (secimKilidi > 0)
            {
                secimBekliyor = true;
                return;
            }
            GridControl?.Tablo.Invalidate();
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(islem, satir));
        }

        #endregion

        #region Görünüm

        /// <summary>The column header at point (in grid control coordinates), if any.</summary>
        public GridHitInfo CalcHitInfo(Point pt)
        {
            DataGridView t = GridControl.Tablo;
            DataGridView.HitTestInfo isabet = t.HitTest(pt.X - t.Left, pt.Y - t.Top);
            GridColumn sutun = isabet.ColumnIndex >= 0 ? t.Columns[isabet.ColumnIndex].Tag as GridColumn : null;
            // Only column headers are recognised. The DevExpress GridHitInfo also reports rows,
            // cells and other view areas along with a row handle, which this GridHitInfo lacks.
            return new GridHitInfo(isabet.Type == DataGridViewHitTestType.ColumnHeader && sutun != null, sutun);
        }

        /// <summary>Each column's field name, caption, width and visible index (-1 when hidden).</summary>
        public void SaveLayoutToXml(string xmlFile)
        {
            // Writes only this small per-column format; a DevExpress GridView saves many more view
            // settings, such as sorting and filtering, in its own layout XML.
            new XDocument(new XElement("GridViewLayout",
                Columns.Cast<GridColumn>().Select(c => new XElement("Column",
                    new XAttribute("FieldName", c.FieldName),
                    new XAttribute("Caption", c.Caption),
                    new XAttribute("Width", c.Width),
                    new XAttribute("VisibleIndex", c.VisibleIndex))))).Save(xmlFile);
        }

        /// <summary>Applies a saved layout to the columns it names; visible ones come first, in their saved order.</summary>
        public void RestoreLayoutFromXml(string xmlFile)
        {
            XDocument belge = XDocument.Load(xmlFile);
            List<KeyValuePair<int, GridColumn>> gorunurler = new List<KeyValuePair<int, GridColumn>>();
            kilit++;
            foreach (XElement e in belge.Root.Elements("Column"))
            {
                GridColumn sutun = Columns[(string)e.Attribute("FieldName")];
                if (sutun == null)
                    continue;
                sutun.Caption = (string)e.Attribute("Caption");
                sutun.Width = (int)e.Attribute("Width");
                GorunurSutunlar.Remove(sutun);
                if ((int)e.Attribute("VisibleIndex") >= 0)
                    gorunurler.Add(new KeyValuePair<int, GridColumn>((int)e.Attribute("VisibleIndex"), sutun));
            }
            GorunurSutunlar.InsertRange(0, gorunurler.OrderBy(p => p.Key).Select(p => p.Value));
            kilit--;
            Yenile();
        }

        internal void SiraVer(GridColumn sutun, int sira)
        {
            GorunurSutunlar.Remove(sutun);
            if (sira >= 0)
                GorunurSutunlar.Insert(Math.Min(sira, GorunurSutunlar.Count), sutun);
            Yenile();
        }

        internal void Yenile()
        {
            SutunlariEsitle();
            SatirlariYenile();
        }

        /// <summary>
        /// Brings the DataGridView's columns in step with the GridColumns and the options: the
        /// check-box column (tagged with the view) and then the visible columns in their order. When
        /// that order changes the table's columns are made anew.
        /// </summary>
        internal void SutunlariEsitle()
        {
            if (GridControl == null || kilit > 0)
                return;
            DataGridView t = GridControl.Tablo;
            bool kutulu = OptionsSelection.MultiSelect && OptionsSelection.MultiSelectMode == GridMultiSelectMode.CheckBoxRowSelect;
            List<object> istenen = (kutulu ? new object[] { this } : new object[0]).Concat(GorunurSutunlar).ToList();
            bool ayni = t.Columns.Count == istenen.Count && Enumerable.Range(0, istenen.Count).All(i => t.Columns[i].Tag == istenen[i]);
            esitleniyor = true;
            GridControl.BulPaneli.Visible = OptionsFind.AlwaysVisible;
            t.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            if (!ayni)
            {
                t.Columns.Clear();
                // Every column is made NotSortable, so clicking a header never sorts, whereas a
                // DevExpress GridView sorts by a clicked column header by default.
                foreach (object etiket in istenen)
                {
                    if (etiket == this)
                        t.Columns.Add(new DataGridViewCheckBoxColumn { Tag = this, Width = 30, AutoSizeMode = DataGridViewAutoSizeColumnMode.None, ReadOnly = true, SortMode = DataGridViewColumnSortMode.NotSortable, Resizable = DataGridViewTriState.False });
                    else
                        t.Columns.Add(new DataGridViewTextBoxColumn { Tag = etiket, SortMode = DataGridViewColumnSortMode.NotSortable });
                }
            }
            foreach (DataGridViewColumn tabloSutunu in t.Columns)
            {
                if (!(tabloSutunu.Tag is GridColumn sutun))
                    continue;
                tabloSutunu.HeaderText = sutun.Caption.Length > 0 ? sutun.Caption : sutun.FieldName;
                tabloSutunu.FillWeight = Math.Max(sutun.Width, 1);
                tabloSutunu.Width = sutun.Width;
                tabloSutunu.ReadOnly = OptionsBehavior.ReadOnly || sutun.OptionsColumn.ReadOnly;
            }
            if (!ayni && t.Columns.Count > 0)
                t.RowCount = gorunen.Count;
            esitleniyor = false;
            t.Invalidate();
        }

        /// <summary>Shows the rows that contain the find panel's text in one of their visible cells.</summary>
        void SatirlariYenile()
        {
            if (GridControl == null || kilit > 0)
                return;
            string aranan = OptionsFind.AlwaysVisible ? GridControl.BulKutusu.Text.Trim() : "";
            gorunen.Clear();
            for (int satir = 0; satir < satirlar.Count; satir++)
            {
                if (aranan.Length == 0 || GorunurSutunlar.Any(c => GorunenMetin(satir, c).IndexOf(aranan, StringComparison.CurrentCultureIgnoreCase) >= 0))
                    gorunen.Add(satir);
            }
            DataGridView t = GridControl.Tablo;
            if (t.Columns.Count > 0)
            {
                t.RowCount = 0;
                t.RowCount = gorunen.Count;
            }
            t.Invalidate();
        }

        void Tablo_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex >= gorunen.Count)
                return;
            DataGridViewColumn sutun = GridControl.Tablo.Columns[e.ColumnIndex];
            if (sutun.Tag == this)
                e.Value = secili.Contains(gorunen[e.RowIndex]);
            else if (sutun.Tag is GridColumn gridSutunu)
                e.Value = GorunenMetin(gorunen[e.RowIndex], gridSutunu);
        }

        void Tablo_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex < gorunen.Count && GridControl.Tablo.Columns[e.ColumnIndex].Tag is GridColumn sutun)
                DegerYaz(gorunen[e.RowIndex], sutun, e.Value);
        }

        void Tablo_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || e.ColumnIndex < 0 || GridControl.Tablo.Columns[e.ColumnIndex].Tag != this)
                return;
            if (e.RowIndex >= gorunen.Count)
                return;
            if (e.RowIndex >= 0)
            {
                int satir = gorunen[e.RowIndex];
                if (secili.Contains(satir))
                    UnselectRow(satir);
                else
                    SelectRow(satir);
                return;
            }
            if (gorunen.All(secili.Contains))
            {
                ClearSelection();
                return;
            }
            BeginSelection();
            foreach (int satir in gorunen)
                SelectRow(satir);
            EndSelection();
        }

        void Tablo_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (!esitleniyor && !OptionsView.ColumnAutoWidth && e.Column.Tag is GridColumn sutun)
                sutun.GenislikAl(e.Column.Width);
        }

        #endregion
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        internal GridHitInfo(bool inColumn, GridColumn column)
        {
            InColumn = inColumn;
            Column = column;
        }

        /// <summary>True on a column header.</summary>
        public bool InColumn { get; }
        public GridColumn Column { get; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        readonly GridColumn sutun;
        bool readOnly;

        internal OptionsColumn(GridColumn sutun)
        {
            this.sutun = sutun;
        }

        public bool ReadOnly { get { return readOnly; } set { readOnly = value; sutun.View?.SutunlariEsitle(); } }
    }

    /// <summary>A column of a GridView, bound to one field of the rows by FieldName.</summary>
    public class GridColumn
    {
        internal GridView View;
        string caption = "";
        int width = 75;
        RepositoryItemTextEdit columnEdit;

        public GridColumn()
        {
            OptionsColumn = new OptionsColumn(this);
        }

        public string FieldName { get; set; } = "";
        public string Caption { get { return caption; } set { caption = value ?? ""; View?.SutunlariEsitle(); } }
        public int Width { get { return width; } set { width = value; View?.SutunlariEsitle(); } }
        public OptionsColumn OptionsColumn { get; }

        /// <summary>The column's place among the visible columns, -1 when hidden; setting it moves the others along.</summary>
        public int VisibleIndex
        {
            get { return View == null ? -1 : View.GorunurSutunlar.IndexOf(this); }
            set { View?.SiraVer(this, value); }
        }

        /// <summary>Showing a hidden column puts it after the visible ones.</summary>
        public bool Visible
        {
            get { return VisibleIndex >= 0; }
            set
            {
                if (value != Visible)
                    VisibleIndex = value ? int.MaxValue : -1;
            }
        }

        /// <summary>The editor whose DisplayFormat formats this column's cells.</summary>
        public RepositoryItemTextEdit ColumnEdit { get { return columnEdit; } set { columnEdit = value; View?.GridControl?.Tablo.Invalidate(); } }

        internal void GenislikAl(int yeni)
        {
            width = yeni;
        }
    }

    public class GridColumnCollection : IEnumerable
    {
        readonly GridView view;
        readonly List<GridColumn> liste = new List<GridColumn>();

        internal GridColumnCollection(GridView view)
        {
            this.view = view;
        }

        public int Count { get { return liste.Count; } }
        public GridColumn this[int index] { get { return liste[index]; } }

        /// <summary>The column bound to fieldName, or null.</summary>
        public GridColumn this[string fieldName] { get { return ColumnByFieldName(fieldName); } }

        public GridColumn ColumnByFieldName(string fieldName)
        {
            return liste.Find(c => c.FieldName == fieldName);
        }

        internal void Ekle(GridColumn sutun)
        {
            sutun.View = view;
            liste.Add(sutun);
        }

        internal void Temizle()
        {
            foreach (GridColumn sutun in liste)
                sutun.View = null;
            liste.Clear();
            view.GorunurSutunlar.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return liste.GetEnumerator();
        }
    }
}
