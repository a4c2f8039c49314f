/*
 * Handles the product form's actions that reset selected records, reload the grid and change its
 * filter. The reset handler copies the current selection, writes changes back for tube identity
 * card records in a background task, and then either reloads through reloadData or reports the
 * pending count in the form title. reloadData recounts records, gets the page count from
 * sayfaHesapla, starts a background task that prefetches page data into pagesData (and allData in
 * paged mode), and then binds the grid. The shared tokenSource, token and tasks fields tie these
 * together: a running prefetch is cancelled and awaited, and the token source is replaced, before
 * a new reload starts. The filter button cycles customWhereQuery, recounts the records and
 * switches the list mode.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using MELVEREX;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BrabeNor.Class;
using RalleNex.Class;
using MELVEREX.Model;
using System.Threading;
using LandeRia.Business.View;
using Newtonsoft.Json;

namespace BrabeNor
{
    public partial class frmUrunler : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Only tube identity card selections are written back; for every type, the selection is
        /// cleared and the counter label is refreshed.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            try
            {
                // ToList takes a snapshot because helper.temizle clears the selection a few lines
                // below without waiting for the background task.
                var secilenUrunler = RefreshHelper.hashSet
                    .Where(x => x.type == dataTypeS)
                    .Select(x => x.selectedData)
                    .ToList();
                MessageBox.Show(RefreshHelper.hashSet.FirstOrDefault().selectedData.ToString());
                if (dataTypeS == typeof(BRC_001_01_TUP_KIMLIK_KARTI))
                {
                    // The loop runs off the UI thread, so every UI change goes through
                    // BeginInvoke; a ContinueWith shows the inner exception message if the task
                    // faults.
                    Task.Factory.StartNew(() =>
                    {
                        foreach (dynamic f in secilenUrunler)
                        {
                            Thread.Sleep(200);

                            // Only records whose flag is 1 are changed: the flag is set to 0, the
                            // record is saved through EkleGuncelle, and it is added to
                            // updatedData.
                            if (f.BARKOD_BASILDI == 1)
                            {
                                f.BARKOD_BASILDI = 0;

                                // A JSON round trip copies the dynamic record into the entity type
                                // by matching property names.
                                var kart = JsonConvert.DeserializeObject<ZEN_TUP_KIMLIK_KARTI>(JsonConvert.SerializeObject(f));

                                new BllZenTupKimlikKarti().EkleGuncelle(kart);

                                updatedData.Add(f);
                            }

                            Thread.Sleep(200);
                        }

                        if (otoReload)
                        {
                            // Cancelling, waiting on tasks[0] and creating a new source must
                            // happen in this order, because reloadData reads its token from
                            // tokenSource and a cancelled token would stop the new prefetch.
                            BeginInvoke(new Action(() =>
                            {
                                Thread.Sleep(200);
                                tokenSource.Cancel();
                                tasks[0].Wait(CancellationToken.None);
                                tokenSource.Dispose();
                                tokenSource = new CancellationTokenSource();
                                reloadData(true, false);
                                Thread.Sleep(200);
                            }));
                        }
                        else
                        {
                            BeginInvoke(new Action(() =>
                            {
                                Thread.Sleep(200);
                                this.Text = "Tüp";
                                // Distinct makes a record that was added to updatedData more than
                                // once count only once.
                                this.Text = this.Text + " - Güncellenmeyen " + updatedData.Distinct().Count().ToString() + " veri bulunuyor. Güncel verileri almak için yenile butonuna basın...";
                                Thread.Sleep(200);
                            }));
                        }
                    }).ContinueWith(t => { if (t.IsFaulted) BeginInvoke(new Action(() => MessageBox.Show(t.Exception.InnerException.Message))); });
                }

                // This runs right after the task is started, not after it finishes.
                helper.temizle(dataTypeS, true);
                gridView1.ClearSelection();
                lblSecilenKayıt.Text = RefreshHelper.hashSet.Where(x => x.type == dataTypeS).ToList().Count.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// For example, 23 records at 10 per page give 2.3, rounded up to 3 pages; with an empty
        /// limit box pageSpan is 5, so endIndex = min(3, 5) = 3.
        /// </summary>
        private PageCalculate sayfaHesapla()
        {
            var _model = new PageCalculate();
            var pageSpan = string.IsNullOrEmpty(txtSayfaLimit.Text) ? 5 : int.Parse(txtSayfaLimit.Text);
            // Both labels must hold integers, and txtVerisayisi must be nonzero.
            decimal tplPageCount = ((decimal)long.Parse(lblKayitSayisi.Text) / Convert.ToDecimal(int.Parse(txtVerisayisi.Text)));
            var actualpageCount = (long)Math.Ceiling((double)tplPageCount);
            var endInt = actualpageCount > pageSpan ? pageSpan : actualpageCount;

            _model.pageCount = actualpageCount;
            _model.endIndex = endInt;
            _model.pageSpan = pageSpan;
            _model.dblPageCount = (double)tplPageCount;
            return _model;
        }
        /// <summary>
        /// With modRefreshData false, the cached data is kept and no prefetch task starts; the grid
        /// is only rebound.
        /// </summary>
        private void reloadData(bool modRefreshData = true, bool stopTask = false)
        {
            // The token is read here so that each new task sees the source that
            // simpleButton1_Click installs.
            token = tokenSource.Token;

            var _scheduler = TaskScheduler.Current;
            MemoryC.clear();
            if (!firstRun)
                lblKayitSayisi.Text = (getDataList(dataTypeS, "count", all, aktifSayfa, customWhereQuery,search:"").Count.ToString() ?? "0");

            // The page count follows the count label, so it is taken after the label is refreshed.
            var pageCount = sayfaHesapla().pageCount;

            if (modRefreshData)
            {
                allData = null;
                pagesData.Clear();
            }


            if (!all)
            {
                if (modRefreshData)
                {
                    // The token is passed to StartNew as well, so if the source is already
                    // cancelled the delegate never runs.
                    tasks.Add(Task.Factory.StartNew(() =>
                    {
                        // With stopTask true the task returns at once, but it is still added to
                        // tasks and becomes the task that later reloads wait on.
                        if (stopTask)
                        {
                            return;
                        }

                        try
                        {
                            if (allData == null)
                            {
                                Thread.Sleep(200);
                                // Passing true loads the whole filtered set in one call,
                                // separately from the per-page lists.
                                allData = getDataList(dataTypeS, "data", true, aktifSayfa, customWhereQuery).Data;
                                Thread.Sleep(200);
                            }

                            // Pages are fetched one at a time with a one-second pause, and
                            // cancellation is checked before each page, so a cancel takes effect
                            // at the next page boundary.
                            for (int i = 1; i <= pageCount; i++)
                            {
                                if (token.IsCancellationRequested)
                                {
                                    break;
                                }

                                pagesData.Add(getDataList(dataTypeS, "data", false, i, customWhereQuery).Data);
                                Thread.Sleep(1000);
                            }
                        }
                        catch (Exception e)
                        {
                            // Any failure cancels the shared source, which also stops any other
                            // work that holds the same token.
                            tokenSource.Cancel();
                        }
                        finally
                        {
                            MemoryC.clear();
                        }
                    }, token, TaskCreationOptions.DenyChildAttach, _scheduler));

                    // Removing the front entry once there are two keeps the newest task at
                    // tasks[0], where simpleButton1_Click waits on it.
                    if (tasks.Count() > 1)
                        tasks.Remove(tasks[0]);
                }
                Thread.Sleep(200);
                // For example, if a new filter drops the count from 5 pages to 3 while aktifSayfa
                // is 5, page 3 is bound; isLastPage also forces the last page.
                if (pageCount == 1)
                {
                    BindGrid(1, pageCount);
                }
                else
                {
                    if (aktifSayfa > pageCount)
                        BindGrid(int.Parse(pageCount.ToString()), pageCount);
                    else if (isLastPage)
                        BindGrid(int.Parse(pageCount.ToString()), pageCount);
                    else
                        BindGrid(aktifSayfa, pageCount);
                }
                Thread.Sleep(200);
            }
            else
            {
                if (modRefreshData)
                {
                    tasks.Add(Task.Factory.StartNew(() =>
                    {
                        if (stopTask)
                        {
                            return;
                        }

                        try
                        {
                            // In all mode, pages are fetched only when the cached count differs
                            // from pageCount, and allData is not loaded.
                            if (pagesData.Count() != pageCount)
                            {
                                for (int i = 1; i <= pageCount; i++)
                                {
                                    if (token.IsCancellationRequested)
                                    {
                                        break;
                                    }

                                    pagesData.Add(getDataList(dataTypeS, "data", false, i, customWhereQuery).Data);
                                    Thread.Sleep(1000);
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            tokenSource.Cancel();
                        }
                        finally
                        {
                            MemoryC.clear();
                        }

                    }, token, TaskCreationOptions.DenyChildAttach, _scheduler));
                    if (tasks.Count() > 1)
                        tasks.Remove(tasks[0]);
                }

                Thread.Sleep(200);
                // In all mode the grid is filled by datafill instead of BindGrid.
                datafill();
                Thread.Sleep(200);

            }
            MemoryC.clear();
        }
        /// <summary>
        /// Each click moves customWhereQuery from 0 to 1 to 2 and back to 0, and sets the button
        /// caption for the record type; any other value changes nothing except the recount.
        /// </summary>
        private void btnyazdirilmayanlar_Click(object sender, EventArgs e)
        {
            if (customWhereQuery == 2)
            {
                customWhereQuery = 0;

                if (dataTypeS == typeof(BRC_001_01_TUP_KIMLIK_KARTI))
                    this.btnIsPrinted.Text = "Yazdırılmayanlar";
                else if (dataTypeS == typeof(BRC_001_01_ITEMS))
                    this.btnIsPrinted.Text = "Fiyatsız \n Ürünler";
            }
            else if (customWhereQuery == 0)
            {
                customWhereQuery = 1;

                if (dataTypeS == typeof(BRC_001_01_TUP_KIMLIK_KARTI))
                    this.btnIsPrinted.Text = "Yazdırılanlar";
                else if (dataTypeS == typeof(BRC_001_01_ITEMS))
                    this.btnIsPrinted.Text = "Fıyatı Olan \n Ürünler";
            }
            else if (customWhereQuery == 1)
            {
                customWhereQuery = 2;

                if (dataTypeS == typeof(BRC_001_01_TUP_KIMLIK_KARTI))
                    this.btnIsPrinted.Text = "Tümü";
                else if (dataTypeS == typeof(BRC_001_01_ITEMS))
                    this.btnIsPrinted.Text = "Tüm \n Ürünler";
            }

            // The record count is refreshed under the new filter before the list mode is chosen.
            lblKayitSayisi.Text = (getDataList(dataTypeS, "count", all, aktifSayfa, customWhereQuery).Count.ToString() ?? "0");


            // For example, 120 records with 50 per page select mode 2, while 40 records select
            // mode 1.
            if (int.Parse(lblKayitSayisi.Text) > int.Parse(txtVerisayisi.Text))
                ListMod(2, true);
            else
                ListMod(1, true);
        }
    }
}
