/*
 * Dispatches every data request of one shared list form across nine record tables, chosen by the
 * simple name of the Type passed in and by a request string. A "load" request rebuilds the form
 * for that table: window and heading text, hidden columns, layout and caption file names, and the
 * checked entries of checkedListBoxControl1 taken from a stored comma-separated setting. It then
 * applies either a saved layout from the Data folder or DefaultLayout. "design" stores a label
 * report in defaultDesign, while "search", "data", "count" and "id" call that table's view class
 * and write the result into LoadDataModel for the caller. Any exception becomes IsError plus its
 * message, and MemoryC.clear runs after every call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using MELVEREX.Model;
using Newtonsoft.Json;
using WebSocketSharp;
using RalleNex.Class;
using RalleNex.Report;
using RalleNex.Report.AltDetay;
using LandeRia.Business.View;
using RalleNex.Report.MusteriBarkod;
using BrabeNor.Class;
using BrabeNor.Report;
using rprBarkodVaryant = RalleNex.Report.AltDetay.rprBarkodVaryant;

namespace BrabeNor
{
    public partial class frmUrunler : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Serves every list this form can show. dataType picks the table by its simple Type.Name,
        /// and the namespace is not compared. getData picks the request: "load", "design",
        /// "search", "data", "count", "id", "ekleGuncelle" or "sil". Results go into the
        /// LoadDataModel member, which is returned here but never created here, so fields written
        /// by an earlier call stay in place unless this call overwrites them. Exceptions are not
        /// rethrown; they set IsError and ResultMessage instead.
        /// </summary>
        private RalleNex.Class.LoadDataModel getDataList(Type dataType, string getData, bool pageMod, int pageIndex, int customWhereQuery, List<long> rowId = null , string search = "")
        {
            // The last non-null arguments are kept in dataTypeS and getDataS. A null argument
            // leaves the earlier value in place.
            if (dataType != null) { dataTypeS = dataType; }
            // The argument, not getDataS, drives the switch, so getDataS is updated even for a
            // request string that turns out to match no case.
            if (getData != null) { getDataS = getData; }
            // One catch covers the whole of a load, UI steps included. An exception part way
            // through reports through IsError and leaves the form partly switched, for example
            // with the new title and file names set but no layout applied yet.
            try
            {
                // The switch reads the argument, not dataTypeS. A null dataType therefore throws
                // here, lands in the catch below and sets IsError. A type name that matches no
                // case only sets IsComplated to false.
                switch (dataType.Name)
                {
                    // Besides the steps every list shares, this load also sets the size of
                    // grpTopControll and the image, text and visibility of btnIsPrinted. Of the
                    // other lists, only the Tup list touches either control.
                    case nameof(BRC_001_01_ITEMS):
                        // A null getData matches no case and falls to default.
                        switch (getData)
                        {
                            // A load returns no rows. Every step below changes the form, and
                            // LoadDataModel is written only if an exception reaches the outer
                            // catch.
                            case "load":
                                // Each "load" case sets its list-specific fields first, because
                                // the check-state loop below walks hiddenColumns and the layout
                                // restore further down reads the Data\\ file names.
                                hiddenColumns = new List<string> { "ROW_ID", "LOGICALREF", "BIRIMSETLOG", "BIRIMLOG" };
                                // Every list in this method assigns this same set of names.
                                columnNames = new string[] { "CURCODE", 
                                "PRIORITY","INCVAT","VAT","CYPHCODE","GRPCODE","BRANCH","CLTRADINGGRP","PTYPE","PAYPLANREF","PRICE","PRICE2"};
                                // The layout file, caption file, design flag and check-state
                                // setting are separate for each list. A new list needs its own
                                // set, or it will read and write another list's saved choices.
                                saveLayoutData = "userLayout_urunler.xml";
                                // Nothing in this method writes these two files. They are only
                                // read, with the relative Data\\ prefix, in the restore branch
                                // below.
                                saveCaptionData = "userCaptions_urunler.xml";
                                // In a regular string literal "\\\\" is two backslash characters,
                                // so this path has doubled separators between its folders.
                                folderPath = programKlasoru + "\\\\RalleNex\\\\Design\\\\Ürünler";//ürün
                                // The same form instance is renamed on each load, so its Name,
                                // title bar and heading label show whichever list's load ran last.
                                this.Name = "Urunler";
                                this.Text = "Ürünler";
                                labelControl1.Text = "Ürünler";
                                // true sends the load down the restore branch below, which reads
                                // captions and layout from files. false applies DefaultLayout.
                                designData = RalleNex.Properties.Settings.Default.UrunDesign;
                                // hiddenColumns and columnNames already hold this list's values
                                // when HideColumns and ColumnFilter run, so any use those methods
                                // make of them sees the new list rather than the previous one.
                                HideColumns();
                                // The anonymous method is only created here, and it captures
                                // gridView1. Whether and when it runs is left to ColumnFilter.
                                ColumnFilter(delegate { tr.TRUrunler(gridView1); });
                                // Adds the list position of each hidden column to this list's
                                // stored comma-separated index string, so those entries start
                                // checked. FindItem returns the item index, or -1 when no item
                                // value matches, and -1 is never stored.
                                foreach (var item in hiddenColumns)
                                {
                                    // The search starts at item 0 and moves downward, so the first
                                    // item whose value text equals the column name wins. If two
                                    // items had the same value, only the first would have its
                                    // index stored.
                                    object i = checkedListBoxControl1.FindItem(0, true,
                                        delegate (ListBoxFindItemArgs e)
                                        {
                                            // string.Equals here is ordinal and case-sensitive, so
                                            // an item valued "row_id" does not match "ROW_ID". An
                                            // item whose value is null makes ToString throw, which
                                            // ends the load in the outer catch with IsError set.
                                            e.IsFound = item.Equals(e.ItemValue.ToString());
                                        });

                                    // FindItem's result is boxed into object, and ToString gives
                                    // its plain decimal text. For example, 4 becomes "4", the same
                                    // form in which indices are kept in the setting.
                                    string s = i.ToString();
                                    // Worked case: with checkstateurun holding "0,3" and ROW_ID
                                    // found at index 3, Contains sees "3" and nothing is added.
                                    // LOGICALREF found at index 5 then turns the setting into
                                    // "0,3,5". This Split keeps empty entries, but an empty entry
                                    // never equals an index string, so it never causes a match.
                                    if (!RalleNex.Properties.Settings.Default.checkstateurun.Split(',').Contains(s) && s != "-1")
                                    {
                                        // s is an index string and is never empty, so a comma is
                                        // always prepended. On an empty setting this gives a
                                        // leading comma: indices 0 and 3 produce ",0,3". The Split
                                        // below uses RemoveEmptyEntries, so it still yields "0"
                                        // and "3". The change stays in memory until Settings.Save
                                        // runs.
                                        RalleNex.Properties.Settings.Default.checkstateurun += (string.IsNullOrEmpty(s) ? String.Empty : ",") + s;
                                    }
                                }
                                // Entries that are not integers are skipped, and so are entries
                                // past the current item count (for example "7" when the box holds
                                // 5 items). Neither case throws.
                                foreach (string s in RalleNex.Properties.Settings.Default.checkstateurun.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                                {
                                    // x is used only when TryParse succeeds. On failure it holds
                                    // 0, but the && stops before the count check reads it.
                                    int x;
                                    // ItemCount >= x + 1 means the same as x < ItemCount. With 3
                                    // items, "0", "1" and "2" pass and "3" is skipped.
                                    if (int.TryParse(s, out x) && checkedListBoxControl1.ItemCount >= x + 1)
                                    {
                                        // This loop only ever checks items and never unchecks one.
                                        // An item that was already checked before this load and
                                        // whose index is missing from the setting is left checked
                                        // by this loop.
                                        checkedListBoxControl1.SetItemChecked(x, true);
                                    }
                                }

                                // designData was read from the setting just above. After a failed
                                // restore has stored false, the next load of this list takes the
                                // DefaultLayout branch without opening the files.
                                if (!designData)
                                {
                                    DefaultLayout();
                                }
                                else
                                {
                                    // Captions are loaded before the grid layout. The Data\\ path
                                    // is relative, so it resolves against the process's current
                                    // directory.
                                    try
                                    {
                                        // If the caption file throws, the layout file is never
                                        // read and control passes straight to the catch.
                                        LoadColumnCaptionsFromXml("Data\\" + saveCaptionData);
                                        // This runs only after the caption step finished without
                                        // error. If the layout file then fails, the catch does not
                                        // undo whatever the caption step already did before
                                        // DefaultLayout runs.
                                        gridView1.RestoreLayoutFromXml("Data\\" + saveLayoutData);
                                    }
                                    catch (Exception)
                                    {
                                        // A failure in either file clears the flag and saves it,
                                        // so the next load goes straight to DefaultLayout instead
                                        // of failing again. Save also writes out the check-state
                                        // string appended above.
                                        RalleNex.Properties.Settings.Default.UrunDesign = false;
                                        RalleNex.Properties.Settings.Default.Save();
                                        // DefaultLayout comes after Save. If Save itself throws,
                                        // DefaultLayout is skipped and that exception reaches the
                                        // outer catch as IsError.
                                        DefaultLayout();
                                    }
                                }
                                #region Butonlar
                                // Only the product and cylinder lists set this size. The other
                                // lists leave grpTopControll at whatever size it already had.
                                grpTopControll.Size = new Size(472, 35);
                                // Reset clears image settings left from an earlier assignment
                                // before the new image is set.
                                btnIsPrinted.ImageOptions.Reset();
                                // The image comes from the RalleNex project's resources, from the
                                // same Properties namespace that holds the stored settings read
                                // above.
                                btnIsPrinted.ImageOptions.Image = RalleNex.Properties.Resources.turkish_lira;
                                // The "\n" splits the caption onto two lines.
                                btnIsPrinted.Text = "Tüm \n Ürünler";
                                // This method never sets btnIsPrinted.Visible to false, so loading
                                // another list afterwards does not hide the button here.
                                btnIsPrinted.Visible = true;
                                #endregion

                                break;

                            // Only chooses the label report used for printing; LoadDataModel is
                            // not touched.
                            case "design":
                                // A fresh report object is created on each design request. It
                                // replaces whatever defaultDesign held, including a report chosen
                                // for another list.
                                defaultDesign = new rprBarkodUrun();
                                break;

                            case "search":
                                // AsParallel without ToList is lazy. The query runs when the
                                // caller enumerates Search, which is after this method has
                                // returned and the finally block has run. Failures during that
                                // enumeration surface in the caller and are not reported through
                                // IsError.
                                LoadDataModel.Search = new BllViewUrunler().itemAra(search).AsParallel();
                                break;

                            // The product rows pass through PLINQ. AsOrdered makes ToList keep the
                            // order in which the view returns them, which a plain AsParallel query
                            // does not promise, so any ordering the view applied survives the
                            // parallel step.
                            case "data":
                                // pageMod true loads every matching row and ignores pageIndex;
                                // false loads one page of PageSize rows. ToList runs the query
                                // here, so its failures are caught below. lblKayitSayisi must hold
                                // a plain integer. Empty text or group separators (for example
                                // "1.000") make long.Parse throw, and that is reported through
                                // IsError.
                                if (!pageMod)
                                    LoadDataModel.Data = new BllViewUrunler().Urunler(PageSize, pageIndex, long.Parse(lblKayitSayisi.Text), customWhereQuery).AsParallel().AsOrdered().ToList();
                                else
                                    LoadDataModel.Data = new BllViewUrunler().TumUrunler(customWhereQuery).AsParallel().AsOrdered().ToList();
                                break;

                            // The count request uses customWhereQuery but none of the paging
                            // arguments, and pageMod is ignored.
                            case "count":
                                LoadDataModel.Count = new BllViewUrunler().UrunlerCount(customWhereQuery);
                                break;

                            case "id":
                                // Like Search, this sequence is not materialized here, so any work
                                // behind it runs in the caller.
                                LoadDataModel.DataId = new BllViewUrunler().UrunId(rowId, customWhereQuery).AsParallel();
                                break;

                            case "ekleGuncelle":

                                // These lists take no add/update or delete request. The fields are
                                // set to null so a caller does not read a result left over from an
                                // earlier call.
                                LoadDataModel.AddOrUpdate = null;
                                break;

                            // As with ekleGuncelle, this only clears the field. No row is deleted
                            // by this method.
                            case "sil":
                                LoadDataModel.Delete = null;
                                break;

                            default:
                                // An unknown request leaves the data fields as they were and only
                                // marks IsComplated false.
                                LoadDataModel.IsComplated = false;
                                break;
                        }
                        // Each inner switch is followed by a break out of the outer switch. C#
                        // requires it, because a case section may not fall through into the next
                        // table's case.
                        break;

                    // The variant list follows the product pattern with its own files, the
                    // VariantDesign flag and the checkstatevaryant setting, but it leaves
                    // grpTopControll and btnIsPrinted as they were.
                    case nameof(BRC_001_01_VARIANT):
                        switch (getData)
                        {
                            // Here folderPath and the window texts are set before the column
                            // lists, unlike the product case. Inside this method none of those
                            // four values is read again, so the order has no effect here.
                            case "load":
                                folderPath = programKlasoru + "\\\\RalleNex\\\\Design\\\\Varyantlar";
                                this.Name = "Varyantlar";
                                this.Text = "Varyantlar";
                                labelControl1.Text = "Varyantlar";
                                // VARIANTID and ITEMID start hidden along with the two key
                                // columns. A name that no item in checkedListBoxControl1 carries
                                // yields -1 and adds nothing to the setting.
                                hiddenColumns = new List<string> { "ROW_ID", "LOGICALREF", "VARIANTID", "ITEMID" };
                                columnNames = new string[] { "CURCODE", "PRIORITY","INCVAT","VAT","CYPHCODE","GRPCODE","BRANCH","CLTRADINGGRP","PTYPE","PAYPLANREF","PRICE","PRICE2" };
                                saveCaptionData = "userCaptions_variant.xml";
                                saveLayoutData = "userLayout_variant.xml";
                                designData = RalleNex.Properties.Settings.Default.VariantDesign;
                                HideColumns();
                                // Same check-state handling as the product list, stored in
                                // checkstatevaryant.
                                ColumnFilter(delegate { tr.TRVaryantlar(gridView1); });
                                foreach (var item in hiddenColumns)
                                {
                                    object i = checkedListBoxControl1.FindItem(0, true,
                                        delegate (ListBoxFindItemArgs e)
                                        {
                                            e.IsFound = item.Equals(e.ItemValue.ToString());
                                        });
                                    string s = i.ToString();
                                    // Worked case: an empty checkstatevaryant with VARIANTID at
                                    // index 2 becomes ",2". A later load finds "2" in it and adds
                                    // nothing more, so repeated loads do not grow the string.
                                    if (!RalleNex.Properties.Settings.Default.checkstatevaryant.Split(',').Contains(s) && s != "-1")
                                    {
                                        RalleNex.Properties.Settings.Default.checkstatevaryant += (string.IsNullOrEmpty(s) ? String.Empty : ",") + s;
                                    }
                                }

                                foreach (string s in RalleNex.Properties.Settings.Default.checkstatevaryant.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                                {
                                    int x;
                                    // Indices saved while the box held more items are skipped once
                                    // it holds fewer, but they stay in checkstatevaryant.
                                    if (int.TryParse(s, out x) && checkedListBoxControl1.ItemCount >= x + 1)
                                    {
                                        checkedListBoxControl1.SetItemChecked(x, true);
                                    }
                                }


                                if (!designData)
                                {
                                    DefaultLayout();
                                }
                                else
                                {
                                    try
                                    {
                                        // Same restore-and-fallback as the product list, with
                                        // VariantDesign as the flag.
                                        LoadColumnCaptionsFromXml("Data\\" + saveCaptionData);
                                        gridView1.RestoreLayoutFromXml("Data\\" + saveLayoutData);
                                    }
                                    catch (Exception)
                                    {
                                        // Only VariantDesign is cleared. The other lists keep
                                        // their own design flags, so broken files for this list do
                                        // not move the others to DefaultLayout.
                                        RalleNex.Properties.Settings.Default.VariantDesign = false;
                                        RalleNex.Properties.Settings.Default.Save();
                                        DefaultLayout();
                                    }
                                }
                                break;

                            case "design":
                                // This name refers to the rprBarkodVaryant alias declared in the
                                // usings.
                                defaultDesign = new rprBarkodVaryant();
                                break;

                            case "search":
                                // This and the other lists' search results are passed on without
                                // ToList, so they are enumerated by the caller.
                                LoadDataModel.Search = new BllViewVaryant().varyantAra(search);
                                break;

                            case "data":
                                // There is no AsParallel here, so ToList copies the view's rows on
                                // the calling thread in their original order.
                                if (!pageMod)
                                    LoadDataModel.Data = new BllViewVaryant().Varyantlar(PageSize, pageIndex, long.Parse(lblKayitSayisi.Text), customWhereQuery).ToList();
                                else
                                    LoadDataModel.Data = new BllViewVaryant().Tumvaryantlar(customWhereQuery).ToList();
                                break;

                            case "count":
                                // Every list's count method takes only customWhereQuery, whatever
                                // its name.
                                LoadDataModel.Count = new BllViewVaryant().varyantlarCount(customWhereQuery);
                                break;

                            case "id":
                                // rowId is passed on as received, including null when the caller
                                // leaves the default. This method does not check it.
                                LoadDataModel.DataId = new BllViewVaryant().VaryantId(rowId, customWhereQuery);
                                break;

                            case "ekleGuncelle":
                                LoadDataModel.AddOrUpdate = null;
                                break;

                            case "sil":
                                LoadDataModel.Delete = null;
                                break;

                            default:
                                LoadDataModel.IsComplated = false;
                                break;
                        }
                        break;

                    // The Musteriler list hides only ROW_ID and LOGICALREF and, like the variant
                    // list, leaves the top buttons alone.
                    case nameof(BRC_001_01_CLCARD):
                        switch (getData)
                        {
                            #region labelr
                            // The region directive around these cases only folds the editor view
                            // and has no effect on the switch.
                            case "load":
                                folderPath = programKlasoru + "\\\\RalleNex\\\\Design\\\\Müşteriler";
                                this.Name = "Musteriler";
                                this.Text = "Müşteriler";
                                labelControl1.Text = "Müşteriler";
                                hiddenColumns = new List<string> { "ROW_ID", "LOGICALREF" };
                                columnNames = new string[] { "CURCODE", "PRIORITY","INCVAT","VAT","CYPHCODE","GRPCODE","BRANCH","CLTRADINGGRP","PTYPE","PAYPLANREF","PRICE","PRICE2"  };
                                saveCaptionData = "userCaptions_musteri.xml";
                                saveLayoutData = "userLayout_musteri.xml";
                                designData = RalleNex.Properties.Settings.Default.MusteriDesign;
                                HideColumns();
                                // Same check-state handling as the product list, stored in
                                // checkstatesmusteri.
                                ColumnFilter(delegate { tr.TRMusteriler(gridView1); });

                                foreach (var item in hiddenColumns)
                                {
                                    object i = checkedListBoxControl1.FindItem(0, true,
                                        delegate (ListBoxFindItemArgs e)
                                        {
                                            e.IsFound = item.Equals(e.ItemValue.ToString());
                                        });
                                    string s = i.ToString();
                                    // The setting used here is checkstatesmusteri. Each list reads
                                    // and writes only its own setting, so a new list's name must
                                    // match its Settings entry exactly.
                                    if (!RalleNex.Properties.Settings.Default.checkstatesmusteri.Split(',').Contains(s) && s != "-1")
                                    {
                                        RalleNex.Properties.Settings.Default.checkstatesmusteri += (string.IsNullOrEmpty(s) ? String.Empty : ",") + s;
                                    }
                                }

                                foreach (string s in RalleNex.Properties.Settings.Default.checkstatesmusteri.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                                {
                                    int x;
                                    if (int.TryParse(s, out x) && checkedListBoxControl1.ItemCount >= x + 1)
                                    {
                                        checkedListBoxControl1.SetItemChecked(x, true);
                                    }
                                }


                                if (!designData)
                                {
                                    DefaultLayout();
                                }
                                else
                                {
                                    try
                                    {
                                        LoadColumnCaptionsFromXml("Data\\" + saveCaptionData);
                                        gridView1.RestoreLayoutFromXml("Data\\" + saveLayoutData);
                                    }
                                    catch (Exception)
                                    {
                                        // This clears MusteriDesign alone, so only this list falls
                                        // back to DefaultLayout on its next load.
                                        RalleNex.Properties.Settings.Default.MusteriDesign = false;
                                        RalleNex.Properties.Settings.Default.Save();
                                        DefaultLayout();
                                    }
                                }
                                break;
                            case "design":
                                defaultDesign = new rprBarkodMusteriler();
                                break;

                            case "search":
                                LoadDataModel.Search = new BllViewMusteriler().MusteriAra(search);
                                break;

                            case "data":
                                if (!pageMod)
                                    LoadDataModel.Data = new BllViewMusteriler().Musteriler(PageSize, pageIndex, long.Parse(lblKayitSayisi.Text), customWhereQuery).ToList();
                                else
                                    LoadDataModel.Data = new BllViewMusteriler().TumMusteriler(customWhereQuery).ToList();
                                break;

                            case "count":
                                LoadDataModel.Count = new BllViewMusteriler().MusterilerlerCount(customWhereQuery);
                                break;

                            case "id":
                                // The Musteriler id lookup receives customWhereQuery along with
                                // rowId.
                                LoadDataModel.DataId = new BllViewMusteriler().MusteriId(rowId, customWhereQuery);
                                break;

                            case "ekleGuncelle":
                                LoadDataModel.AddOrUpdate = null;
                                break;

                            case "sil":
                                LoadDataModel.Delete = null;
                                break;

                            default:
                                LoadDataModel.IsComplated = false;
                                break;
                                #endregion
                        }
                        break;

                    // The İrsaliye list is the only one in this method that sets column widths and
                    // shows txtParam and labelControl7. Its hidden set adds STFICHEREF and
                    // CLIENTREF to the key pair.
                    case nameof(BRC_001_01_STFICHE):
                        switch (getData)
                        {
                            case "load":
                                folderPath = programKlasoru + "\\\\RalleNex\\\\Design\\\\İrsaliye";
                                this.Name = "Irsaliye";
                                this.Text = "İrsaliye";
                                labelControl1.Text = "İrsaliye";
                                hiddenColumns = new List<string> { "ROW_ID", "LOGICALREF", "STFICHEREF", "CLIENTREF" };
                                // This variable is declared in the scope shared by all sections of
                                // this inner switch, so no other case there can declare a variable
                                // with the same name.
                                var wideColumns = new List<string> { "DEFINITION_", "FICHENO", "DOCODE" };
                                // Widths apply only to columns gridView1 already has when load
                                // runs. When the restore branch below is taken, the saved layout
                                // can overwrite them.
                                foreach (GridColumn column in this.gridView1.Columns)
                                {
                                    // Worked case: FICHENO gets 180, while STFICHEREF gets 80 even
                                    // though it is also in hiddenColumns, because the width loop
                                    // does not look at that list.
                                    if (wideColumns.Contains(column.FieldName))
                                    {
                                        // Contains compares FieldName exactly and
                                        // case-sensitively, so a field named "ficheno" would get
                                        // 80.
                                        column.Width = 180;
                                    }
                                    else
                                    {
                                        column.Width = 80;
                                    }
                                }
                                columnNames = new string[] { "CURCODE", "PRIORITY","INCVAT","VAT","CYPHCODE","GRPCODE","BRANCH","CLTRADINGGRP","PTYPE","PAYPLANREF","PRICE","PRICE2"  };
                                saveCaptionData = "userCaptions_irsaliye.xml";
                                saveLayoutData = "userLayout_irsaliye.xml";
                                // The widths are set before designData is read and before
                                // HideColumns, so whichever layout branch runs below starts from
                                // them.
                                designData = RalleNex.Properties.Settings.Default.IrsaliyeDesign;
                                HideColumns();
                                // Same check-state handling as the product list, stored in
                                // checkstateirsaliye.
                                ColumnFilter(delegate { tr.TRIrsaliye(gridView1); });

                                foreach (var item in hiddenColumns)
                                {
                                    object i = checkedListBoxControl1.FindItem(0, true,
                                        delegate (ListBoxFindItemArgs e)
                                        {
                                            e.IsFound = item.Equals(e.ItemValue.ToString());
                                        });
                                    string s = i.ToString();
                                    if (!RalleNex.Properties.Settings.Default.checkstateirsaliye.Split(',').Contains(s) && s != "-1")
                                    {
                                        RalleNex.Properties.Settings.Default.checkstateirsaliye += (string.IsNullOrEmpty(s) ? String.Empty : ",") + s;
                                    }
                                }

                                foreach (string s in RalleNex.Properties.Settings.Default.checkstateirsaliye.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                                {
                                    int x;
                                    if (int.TryParse(s, out x) && checkedListBoxControl1.ItemCount >= x + 1)
                                    {
                                        checkedListBoxControl1.SetItemChecked(x, true);
                                    }
                                }


                                if (!designData)
                                {
                                    DefaultLayout();
                                }
                                else
                                {
                                    try
                                    {
                                        LoadColumnCaptionsFromXml("Data\\" + saveCaptionData);
                                        gridView1.RestoreLayoutFromXml("Data\\" + saveLayoutData);
                                    }
                                    catch (Exception)
                                    {
                                        RalleNex.Properties.Settings.Default.IrsaliyeDesign = false;
                                        RalleNex.Properties.Settings.Default.Save();
                                        DefaultLayout();
                                    }
                                }
                                #region hide
                                // Only the waybill list in this method makes these two controls
                                // visible.
                                txtParam.Visible = true;
                                labelControl7.Visible = true;
                                #endregion
                                // This method never hides txtParam or labelControl7, so they stay
                                // visible when another list loads after this one.
                                break;
                            case "design":
                                defaultDesign = new rprBarkodIrsaliye();
                                break;

                            case "search":
                                LoadDataModel.Search = new BllViewIrsaliye().IrsaliyeAra(search);
                                break;

                            case "data":
                                // pageIndex is passed as given. This method does not check it
                                // against the count shown in lblKayitSayisi.
                                if (!pageMod)
                                    LoadDataModel.Data = new BllViewIrsaliye().Irsaiye(PageSize, pageIndex, long.Parse(lblKayitSayisi.Text), customWhereQuery).ToList();
                                else
                                    LoadDataModel.Data = new BllViewIrsaliye().TumIrsaliye(customWhereQuery).ToList();
                                break;

                            case "count":
                                LoadDataModel.Count = new BllViewIrsaliye().IrsaliyeCount(customWhereQuery);
                                break;

                            case "id":
                                LoadDataModel.DataId = new BllViewIrsaliye().IrsaliyeId(rowId, customWhereQuery);
                                break;

                            case "ekleGuncelle":
                                LoadDataModel.AddOrUpdate = null;
                                break;

                            case "sil":
                                LoadDataModel.Delete = null;
                                break;

                            default:
                                LoadDataModel.IsComplated = false;
                                break;
                        }
                        break;

                    // The invoice list hides only ROW_ID and LOGICALREF, the same pair as the
                    // Musteriler and Sipariş lists, and shows no extra controls.
                    case nameof(BRC_001_01_INVOICE):
                        switch (getData)
                        {
                            case "load":
                                folderPath = programKlasoru + "\\\\RalleNex\\\\Design\\\\Faturalar";
                                this.Name = "Faturalar";
                                this.Text = "Faturalar";
                                labelControl1.Text = "Faturalar";
                                hiddenColumns = new List<string> { "ROW_ID", "LOGICALREF" };
                                columnNames = new string[] { "CURCODE", 
                                "PRIORITY","INCVAT","VAT","CYPHCODE","GRPCODE","BRANCH","CLTRADINGGRP","PTYPE","PAYPLANREF","PRICE","PRICE2"};
                                saveCaptionData = "userCaptions_fatura.xml";
                                saveLayoutData = "userLayout_fatura.xml";
                                designData = RalleNex.Properties.Settings.Default.FaturaDesign;
                                HideColumns();
                                // Same check-state handling as the product list, stored in
                                // checkstatefatura.
                                ColumnFilter(delegate { tr.TRFaturalar(gridView1); });
                                foreach (var item in hiddenColumns)
                                {
                                    object i = checkedListBoxControl1.FindItem(0, true,
                                        delegate (ListBoxFindItemArgs e)
                                        {
                                            e.IsFound = item.Equals(e.ItemValue.ToString());
                                        });
                                    string s = i.ToString();
                                    // Worked case: if checkstatefatura already holds "0,1" and the
                                    // two key columns sit at indices 0 and 1, nothing is appended
                                    // and Settings keeps its old text.
                                    if (!RalleNex.Properties.Settings.Default.checkstatefatura.Split(',').Contains(s) && s != "-1")
                                    {
                                        RalleNex.Properties.Settings.Default.checkstatefatura += (string.IsNullOrEmpty(s) ? String.Empty : ",") + s;
                                    }
                                }

                                foreach (string s in RalleNex.Properties.Settings.Default.checkstatefatura.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                                {
                                    int x;
                                    if (int.TryParse(s, out x) && checkedListBoxControl1.ItemCount >= x + 1)
                                    {
                                        checkedListBoxControl1.SetItemChecked(x, true);
                                    }
                                }

                                if (!designData)
                                {
                                    DefaultLayout();
                                }
                                else
                                {
                                    try
                                    {
                                        LoadColumnCaptionsFromXml("Data\\" + saveCaptionData);
                                        gridView1.RestoreLayoutFromXml("Data\\" + saveLayoutData);
                                    }
                                    catch (Exception)
                                    {
                                        // Only FaturaDesign is cleared. The check-state text
                                        // appended above is saved with it by the same Save call.
                                        RalleNex.Properties.Settings.Default.FaturaDesign = false;
                                        RalleNex.Properties.Settings.Default.Save();
                                        DefaultLayout();
                                    }
                                }
                                break;
                            case "design":
                                defaultDesign = new rprBarkodFaturalar();
                                break;

                            case "search":
                                LoadDataModel.Search = new BllViewFaturalar().faturaAra(search);
                                break;

                            case "data":
                                // In page mode the view receives whatever total lblKayitSayisi
                                // shows at this moment. A label that still shows an older total
                                // passes that older value.
                                if (!pageMod)
                                    LoadDataModel.Data = new BllViewFaturalar().Faturalar(PageSize, pageIndex, long.Parse(lblKayitSayisi.Text), customWhereQuery).ToList();
                                else
                                    LoadDataModel.Data = new BllViewFaturalar().TumFaturalar(customWhereQuery).ToList();
                                break;

                            case "count":
                                LoadDataModel.Count = new BllViewFaturalar().FaturaCount(customWhereQuery);
                                break;

                            case "id":
                                // Unlike the other lists, the invoice id lookup is given no
                                // customWhereQuery.
                                LoadDataModel.DataId = new BllViewFaturalar().FaturaId(rowId);
                                break;

                            case "ekleGuncelle":
                                LoadDataModel.AddOrUpdate = null;
                                break;

                            case "sil":
                                LoadDataModel.Delete = null;
                                break;

                            default:
                                LoadDataModel.IsComplated = false;
                                break;
                        }
                        break;

                    // The Seri / Lot list hides INVNO and ITEM_LOGICALREF besides the key pair,
                    // and otherwise repeats the variant list's steps.
                    case nameof(BRC_001_01_SERILOT):
                        switch (getData)
                        {
                            case "load":
                                folderPath = programKlasoru + "\\\\RalleNex\\\\Design\\\\SeriLot";
                                // Name gets a form without spaces or the slash, while Text and the
                                // heading show "Seri / Lot".
                                this.Name = "SeriLot";
                                this.Text = "Seri / Lot";
                                labelControl1.Text = "Seri / Lot";
                                hiddenColumns = new List<string> { "ROW_ID", "LOGICALREF", "INVNO", "ITEM_LOGICALREF" };
                                columnNames = new string[] { "CURCODE", 
                                "PRIORITY","INCVAT","VAT","CYPHCODE","GRPCODE","BRANCH","CLTRADINGGRP","PTYPE","PAYPLANREF","PRICE","PRICE2"};
                                saveCaptionData = "userCaptions_seri.xml";
                                saveLayoutData = "userLayout_seri.xml";
                                designData = RalleNex.Properties.Settings.Default.SeriDesign;
                                HideColumns();
                                // Same check-state handling as the product list, stored in
                                // checkstateseri.
                                ColumnFilter(delegate { tr.TRSeri(gridView1); });
                                foreach (var item in hiddenColumns)
                                {
                                    object i = checkedListBoxControl1.FindItem(0, true,
                                        delegate (ListBoxFindItemArgs e)
                                        {
                                            e.IsFound = item.Equals(e.ItemValue.ToString());
                                        });
                                    string s = i.ToString();
                                    if (!RalleNex.Properties.Settings.Default.checkstateseri.Split(',').Contains(s) && s != "-1")
                                    {
                                        RalleNex.Properties.Settings.Default.checkstateseri += (string.IsNullOrEmpty(s) ? String.Empty : ",") + s;
                                    }
                                }

                                foreach (string s in RalleNex.Properties.Settings.Default.checkstateseri.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                                {
                                    int x;
                                    if (int.TryParse(s, out x) && checkedListBoxControl1.ItemCount >= x + 1)
                                    {
                                        checkedListBoxControl1.SetItemChecked(x, true);
                                    }
                                }


                                if (!designData)
                                {
                                    DefaultLayout();
                                }
                                else
                                {
                                    try
                                    {
                                        LoadColumnCaptionsFromXml("Data\\" + saveCaptionData);
                                        gridView1.RestoreLayoutFromXml("Data\\" + saveLayoutData);
                                    }
                                    catch (Exception)
                                    {
                                        RalleNex.Properties.Settings.Default.SeriDesign = false;
                                        RalleNex.Properties.Settings.Default.Save();
                                        DefaultLayout();
                                    }
                                }
                                break;
                            case "design":
                                defaultDesign = new rprBarkodSeri();
                                break;
                            case "search":
                                LoadDataModel.Search = new BllViewSeri().seriAra(search);
                                break;

                            case "data":
                                // With pageMod true, the whole filtered Seri / Lot set is copied
                                // by ToList at once. This method puts no upper bound on the number
                                // of rows.
                                if (!pageMod)
                                    LoadDataModel.Data = new BllViewSeri().Series(PageSize, pageIndex, long.Parse(lblKayitSayisi.Text), customWhereQuery).ToList();
                                else
                                    LoadDataModel.Data = new BllViewSeri().TumSeri(customWhereQuery).ToList();
                                break;

                            case "count":
                                LoadDataModel.Count = new BllViewSeri().SeriCount(customWhereQuery);
                                break;

                            case "id":
                                LoadDataModel.DataId = new BllViewSeri().SeriId(rowId,customWhereQuery);
                                break;

                            case "ekleGuncelle":
                                LoadDataModel.AddOrUpdate = null;
                                break;

                            case "sil":
                                LoadDataModel.Delete = null;
                                break;

                            default:
                                LoadDataModel.IsComplated = false;
                                break;
                        }
                        break;

                    // The Sipariş list repeats the shared load steps with checkstatesiparis and
                    // SiparisDesign and adds no extra controls.
                    case nameof(BRC_001_01_ORFICHE):
                        switch (getData)
                        {
                            case "load":
                                folderPath = programKlasoru + "\\\\RalleNex\\\\Design\\\\Siparişler";
                                this.Name = "Siparis";
                                this.Text = "Sipariş";
                                labelControl1.Text = "Sipariş";
                                hiddenColumns = new List<string> { "ROW_ID", "LOGICALREF" };
                                columnNames = new string[] { "CURCODE", 
                                "PRIORITY","INCVAT","VAT","CYPHCODE","GRPCODE","BRANCH","CLTRADINGGRP","PTYPE","PAYPLANREF","PRICE","PRICE2"};
                                saveCaptionData = "userCaptions_siparis.xml";
                                saveLayoutData = "userLayout_siparis.xml";
                                designData = RalleNex.Properties.Settings.Default.SiparisDesign;
                                HideColumns();
                                // Same check-state handling as the product list, stored in
                                // checkstatesiparis.
                                ColumnFilter(delegate { tr.TRSiparisler(gridView1); });
                                foreach (var item in hiddenColumns)
                                {
                                    object i = checkedListBoxControl1.FindItem(0, true,
                                        delegate (ListBoxFindItemArgs e)
                                        {
                                            e.IsFound = item.Equals(e.ItemValue.ToString());
                                        });
                                    string s = i.ToString();
                                    if (!RalleNex.Properties.Settings.Default.checkstatesiparis.Split(',').Contains(s) && s != "-1")
                                    {
                                        RalleNex.Properties.Settings.Default.checkstatesiparis += (string.IsNullOrEmpty(s) ? String.Empty : ",") + s;
                                    }
                                }

                                foreach (string s in RalleNex.Properties.Settings.Default.checkstatesiparis.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                                {
                                    int x;
                                    if (int.TryParse(s, out x) && checkedListBoxControl1.ItemCount >= x + 1)
                                    {
                                        checkedListBoxControl1.SetItemChecked(x, true);
                                    }
                                }

                                if (!designData)
                                {
                                    DefaultLayout();
                                }
                                else
                                {
                                    try
                                    {
                                        LoadColumnCaptionsFromXml("Data\\" + saveCaptionData);
                                        gridView1.RestoreLayoutFromXml("Data\\" + saveLayoutData);
                                    }
                                    catch (Exception)
                                    {
                                        RalleNex.Properties.Settings.Default.SiparisDesign = false;
                                        RalleNex.Properties.Settings.Default.Save();
                                        DefaultLayout();
                                    }
                                }

                                break;
                            case "design":
                                defaultDesign = new rprBarkodSiparisler();
                                break;

                            case "search":
                                LoadDataModel.Search = new BllViewSiparis().SiparisAra(search);
                                break;

                            case "data":
                                if (!pageMod)
                                    LoadDataModel.Data = new BllViewSiparis().Siparisler(PageSize, pageIndex, long.Parse(lblKayitSayisi.Text), customWhereQuery).ToList();
                                else
                                    LoadDataModel.Data = new BllViewSiparis().TumSiparisler(customWhereQuery).ToList();
                                break;

                            case "count":
                                LoadDataModel.Count = new BllViewSiparis().SiparislerCount(customWhereQuery);
                                break;

                            case "id":
                                // rowId and customWhereQuery are both handed to the view. An empty
                                // rowId list is passed on like any other.
                                LoadDataModel.DataId = new BllViewSiparis().SiparisId(rowId,customWhereQuery);
                                break;

                            case "ekleGuncelle":
                                LoadDataModel.AddOrUpdate = null;
                                break;

                            case "sil":
                                LoadDataModel.Delete = null;
                                break;

                            default:
                                LoadDataModel.IsComplated = false;
                                break;
                        }
                        break;

                    // Purchased goods reuse the product caption translation (TRUrunler), and their
                    // "design" request uses the product label report. Their files, flag and
                    // check-state setting are still their own.
                    case nameof(BRC_001_01_SATILAN_URUNLER):
                        switch (getData)
                        {
                            case "load":
                                folderPath = programKlasoru + "\\\\RalleNex\\\\Design\\\\Satılan Ürünler";//ürün
                                this.Name = "Satin";
                                this.Text = "Satın Alınan Ürünler";
                                labelControl1.Text = "Satın Alınan Ürünler";
                                // INVNO starts hidden here, as in the Seri / Lot list, but
                                // ITEM_LOGICALREF does not.
                                hiddenColumns = new List<string> { "ROW_ID", "LOGICALREF", "INVNO" };
                                columnNames = new string[] { "CURCODE", 
                                "PRIORITY","INCVAT","VAT","CYPHCODE","GRPCODE","BRANCH","CLTRADINGGRP","PTYPE","PAYPLANREF","PRICE","PRICE2"};
                                saveCaptionData = "userCaptions_satin.xml";
                                saveLayoutData = "userLayout_satin.xml";
                                designData = RalleNex.Properties.Settings.Default.SatinDesign;
                                HideColumns();
                                ColumnFilter(delegate { tr.TRUrunler(gridView1); });
                                foreach (var item in hiddenColumns)
                                {
                                    object i = checkedListBoxControl1.FindItem(0, true,
                                        delegate (ListBoxFindItemArgs e)
                                        {
                                            e.IsFound = item.Equals(e.ItemValue.ToString());
                                        });

                                    string s = i.ToString();
                                    if (!RalleNex.Properties.Settings.Default.checkstateSatin.Split(',').Contains(s) && s != "-1")
                                    {
                                        RalleNex.Properties.Settings.Default.checkstateSatin += (string.IsNullOrEmpty(s) ? String.Empty : ",") + s;
                                    }
                                }

                                foreach (string s in RalleNex.Properties.Settings.Default.checkstateSatin.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                                {
                                    int x;
                                    if (int.TryParse(s, out x) && checkedListBoxControl1.ItemCount >= x + 1)
                                    {
                                        checkedListBoxControl1.SetItemChecked(x, true);
                                    }
                                }

                                if (!designData)
                                {
                                    DefaultLayout();
                                }
                                else
                                {
                                    try
                                    {
                                        LoadColumnCaptionsFromXml("Data\\" + saveCaptionData);
                                        gridView1.RestoreLayoutFromXml("Data\\" + saveLayoutData);
                                    }
                                    catch (Exception)
                                    {
                                        // Clearing SatinDesign leaves UrunDesign untouched, even
                                        // though this list and the product list share the same
                                        // caption delegate and report.
                                        RalleNex.Properties.Settings.Default.SatinDesign = false;
                                        RalleNex.Properties.Settings.Default.Save();
                                        DefaultLayout();
                                    }
                                }
                                break;

                            case "design":
                                defaultDesign = new rprBarkodUrun();
                                break;

                            case "search":
                                LoadDataModel.Search = new BllViewSatin().satinAra(search);
                                break;

                            case "data":
                                if (!pageMod)
                                    LoadDataModel.Data = new BllViewSatin().Satin(PageSize, pageIndex, long.Parse(lblKayitSayisi.Text), customWhereQuery).ToList();
                                else
                                    LoadDataModel.Data = new BllViewSatin().TumSatin(customWhereQuery).ToList();
                                break;

                            case "count":
                                LoadDataModel.Count = new BllViewSatin().SatinCount(customWhereQuery);
                                break;

                            case "id":
                                LoadDataModel.DataId = new BllViewSatin().SatinId(rowId,customWhereQuery);
                                break;

                            case "ekleGuncelle":
                                LoadDataModel.AddOrUpdate = null;
                                break;

                            case "sil":
                                LoadDataModel.Delete = null;
                                break;

                            default:
                                LoadDataModel.IsComplated = false;
                                break;
                        }
                        break;

                    // The Tup list hides ID and TUP_STOK_ID instead of LOGICALREF. A LOGICALREF
                    // item in the box is therefore not added to checkstatetup by this load.
                    case nameof(BRC_001_01_TUP_KIMLIK_KARTI):
                        switch (getData)
                        {
                            case "load":
                                folderPath = programKlasoru + "\\\\RalleNex\\\\Design\\\\Tüp";
                                this.Name = "Tup";
                                this.Text = "Tüp";
                                labelControl1.Text = "Tüp";
                                hiddenColumns = new List<string> { "ROW_ID", "ID", "TUP_STOK_ID" };
                                columnNames = new string[] { "CURCODE", 
                                "PRIORITY","INCVAT","VAT","CYPHCODE","GRPCODE","BRANCH","CLTRADINGGRP","PTYPE","PAYPLANREF","PRICE","PRICE2"};
                                saveCaptionData = "userCaptions_tup.xml";
                                saveLayoutData = "userLayout_tup.xml";
                                designData = RalleNex.Properties.Settings.Default.TupDesign;
                                HideColumns();
                                // Cylinder cards pass no caption translation delegate.
                                ColumnFilter(null);
                                foreach (var item in hiddenColumns)
                                {
                                    object i = checkedListBoxControl1.FindItem(0, true,
                                        delegate (ListBoxFindItemArgs e)
                                        {
                                            e.IsFound = item.Equals(e.ItemValue.ToString());
                                        });

                                    string s = i.ToString();
                                    if (!RalleNex.Properties.Settings.Default.checkstatetup.Split(',').Contains(s) && s != "-1")
                                    {
                                        RalleNex.Properties.Settings.Default.checkstatetup += (string.IsNullOrEmpty(s) ? String.Empty : ",") + s;
                                    }
                                }

                                foreach (string s in RalleNex.Properties.Settings.Default.checkstatetup.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                                {
                                    int x;
                                    if (int.TryParse(s, out x) && checkedListBoxControl1.ItemCount >= x + 1)
                                    {
                                        checkedListBoxControl1.SetItemChecked(x, true);
                                    }
                                }

                                if (!designData)
                                {
                                    DefaultLayout();
                                }
                                else
                                {
                                    try
                                    {
                                        LoadColumnCaptionsFromXml("Data\\" + saveCaptionData);
                                        gridView1.RestoreLayoutFromXml("Data\\" + saveLayoutData);
                                    }
                                    catch (Exception)
                                    {
                                        RalleNex.Properties.Settings.Default.TupDesign = false;
                                        RalleNex.Properties.Settings.Default.Save();
                                        DefaultLayout();
                                    }
                                }
                                #region Butonlar
                                grpTopControll.Size = new Size(472, 35);
                                // Unlike the product list, btnIsPrinted is shown here without
                                // resetting its image or text.
                                btnIsPrinted.Visible = true;
                                // otoReload is read from the stored setting every time this list
                                // loads.
                                otoReload = RalleNex.Properties.Settings.Default.otoReload;
                                // buttonControll is called after otoReload has been refreshed, so
                                // any use it makes of that field sees the stored setting.
                                buttonControll();
                                // Only this list shows btnReloadDataIsPrint in this method, and
                                // nothing here hides it again when another list loads.
                                btnReloadDataIsPrint.Visible = true;
                                #endregion
                                break;

                            case "design":
                                // Inside namespace BrabeNor the qualifier Report resolves to
                                // BrabeNor.Report, so this is the BrabeNor report class, not one
                                // from RalleNex.Report.
                                defaultDesign = new Report.rprBarkodTup();
                                break;

                            case "search":
                                LoadDataModel.Search = new BllViewTup().TupAra(search);
                                break;

                            case "data":
                                // Like the other lists, the page request reads PageSize, a form
                                // member, at call time instead of taking it as an argument.
                                if (!pageMod)
                                    LoadDataModel.Data = new BllViewTup().GetTup(PageSize, pageIndex, long.Parse(lblKayitSayisi.Text), customWhereQuery).ToList();
                                else
                                    LoadDataModel.Data = new BllViewTup().TumTupler(customWhereQuery).ToList();
                                break;

                            case "count":
                                LoadDataModel.Count = new BllViewTup().TupSayisi(customWhereQuery);
                                break;

                            case "id":
                                LoadDataModel.DataId = new BllViewTup().TupId(rowId, customWhereQuery);
                                break;

                            case "ekleGuncelle":
                                LoadDataModel.AddOrUpdate = null;
                                break;

                            case "sil":
                                LoadDataModel.Delete = null;
                                break;

                            default:
                                LoadDataModel.IsComplated = false;
                                break;
                        }
                        break;

                    // An unmatched table name still leaves dataTypeS and getDataS updated from the
                    // top of the method.
                    default:
                        LoadDataModel.IsComplated = false;
                        break;
                }
            }
            catch (Exception ex)
            {
                // Only the message is kept; the exception type and stack trace are dropped.
                LoadDataModel.IsError = true;
                // The message replaces any earlier text rather than being added to it, so only the
                // latest failure's message remains.
                LoadDataModel.ResultMessage = ex.Message;
            }
            finally { MemoryC.clear(); }
            // By this point the finally clause has already run, after a success and after a caught
            // exception alike.
            return LoadDataModel;
        }
    }
}
