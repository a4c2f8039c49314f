/*
 * Starts the WinForms application and sets the company name and connection string. It then shows a
 * splash screen and tries to open the database, with a time limit, until it succeeds or the user
 * cancels the retry prompt. After a successful opening it checks for another running copy with the
 * same entry assembly name and, only if the user agrees, opens a second login form.
 * `RefreshHelper` keeps `GridView` row selections in a static set of `RowInfo` values, so they can
 * be saved as the selection changes, restored later, or dropped by type or by page.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using MELVEREX;
using LandeRia.Business.View;
using BrabeNor.Class;

namespace BrabeNor
{
    static class Program
    {
        /// <summary>
        /// Uygulamanın ana girdi noktası.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            BaseRepository.firma = "RalleNex";
            BaseRepository.conStrDoldur();
            // Each pass shows the splash, makes one opening attempt and either runs the login form
            // and returns, or asks whether to try again.
            while (true)
            {
                DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(new frmSpStart(), typeof(frmSpStart), true, true, false);
                var bllGiris = new BllGiris();
                // Waits at most 40 seconds for the database to open. A timeout or a failed opening
                // leads to the retry prompt.
                var acilis = bllGiris.openDatabaseMetod().ContinueWith(t => !t.IsFaulted && t.Result);
                // `Wait` returns false on timeout, so `Result` is read only after the continuation
                // has finished. The continuation turns a faulted opening into false, so reading
                // `Result` does not throw for it.
                if (acilis.Wait(40000) && acilis.Result)
                {
                    // The current process counts itself, so a count above 1 means at least one
                    // other copy is running, for example 2 when one other copy is open.
                    if (Process.GetProcessesByName(Assembly.GetEntryAssembly().GetName().Name).Count() > 1)
                    {
                        // The splash is closed first so it does not cover the question.
                        DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                        var result = MessageBox.Show("Uygulama Zaten Açık! \nTekrar açılmasını istiyor musunuz?", "RalleNex", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        if (result == DialogResult.Yes)
                        {
                            DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(new frmSpStart(), typeof(frmSpStart), true, true, false);
                            // This path shows the login form modally with argument 0, while the
                            // single-copy path passes the process count.
                            new frmGiris(0).ShowDialog();
                            DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                        // The count is read again here, and `Application.Run` blocks until the
                        // login form closes.
                        Application.Run(new frmGiris(Process.GetProcessesByName(Assembly.GetEntryAssembly().GetName().Name).Count()));
                    }
                    // Reached after either login path ends. `Main` returns here, which also ends
                    // the retry loop.
                    MemoryC.clear();
                    return;
                }

                // Reached on a timeout or on a false or faulted opening.
                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                var result1 = MessageBox.Show("Veri Tabanına Bağlantı Sağlanamadı! Tekrar Denemek İster Misiniz?", "RalleNex", MessageBoxButtons.RetryCancel, MessageBoxIcon.Asterisk);
                if (result1 != DialogResult.Retry)
                {
                    // Cancel, or closing the prompt in any other way, leaves the loop and exits.
                    break;
                }

            }
            Application.Exit();
            MemoryC.clear();
        }
    }
    /// <summary>
    /// Saves and restores grid selections for one view. Rows are identified by the value in the key
    /// column.
    /// </summary>
    public class RefreshHelper
    {
        [ThreadStatic]
        static RefreshHelper instance;
        /// <summary>
        /// The `HashSet` compares these values with default struct equality over all four fields. A
        /// stored row matches only when `Id`, `level`, `type` and `selectedData` are all equal.
        /// </summary>
        [Serializable]
        public struct RowInfo
        {
            public object Id;
            public int level;
            public Type type;
            public object selectedData;
        }
        /// <summary>
        /// This set is static, so it is shared by every helper instance and holds rows of every
        /// type.
        /// </summary>
        public static HashSet<RowInfo> hashSet = new HashSet<RowInfo>();
        GridView view;
        string keyFieldName;
        public RefreshHelper(GridView view, string keyFieldName)
        {
            this.view = view;
            this.keyFieldName = keyFieldName;
        }

        /// <summary>
        /// With `isModul` set, only entries whose type is `T` are removed; otherwise the whole set
        /// is cleared. `Sonuc` is 1 on success and 99 when an exception was caught.
        /// </summary>
        public IslemSonucu temizle(Type T, bool isModul)
        {
            IslemSonucu IslemSonucu = new IslemSonucu();
            try
            {
                if (isModul)
                {
                    // The matches are copied to a list first, because removing items while
                    // enumerating the `HashSet` would throw.
                    var selected = hashSet.Where(x => x.type == T).ToList();
                    for (int i = 0; i < selected.Count(); i++)
                    {
                        hashSet.Remove(selected[i]);
                    }
                }
                else
                {
                    hashSet.Clear();
                }
                IslemSonucu.Sonuc = 1;
                IslemSonucu.SonucEx = "";
                IslemSonucu.SonucObject = hashSet;
                IslemSonucu.SonucMesaji = "İşlem Başarılı";
                IslemSonucu.isError = false;
            }
            catch (Exception ex)
            {
                IslemSonucu.Sonuc = 99;
                IslemSonucu.SonucEx = ex;
                IslemSonucu.SonucObject = hashSet;
                IslemSonucu.SonucMesaji = "Bir hata ile karşılaşıldı." + ex.Message;
                IslemSonucu.isError = true;
                return IslemSonucu;
            }
            return IslemSonucu;
        }
        /// <summary>
        /// Builds `RowInfo` values for handles 0 to take-1 and removes the matching entries. An
        /// entry is removed only if the same row object, key and level still sit at that handle.
        /// </summary>
        public IslemSonucu temizleSayfa(Type T, int take)
        {
            IslemSonucu IslemSonucu = new IslemSonucu();
            try
            {
                var keyIdCol = view.Columns[keyFieldName];
                for (int i = 0; i < take; i++)
                {
                    var rowInfo = new RowInfo();
                    rowInfo.level = view.GetRowLevel(i);
                    rowInfo.Id = view.GetRowCellValue(i, keyIdCol);
                    rowInfo.type = T;
                    rowInfo.selectedData = view.GetRow(i);
                    hashSet.Remove(rowInfo);
                }
                IslemSonucu.Sonuc = 1;
                IslemSonucu.SonucEx = "";
                IslemSonucu.SonucObject = hashSet;
                IslemSonucu.SonucMesaji = "İşlem Başarılı";
                IslemSonucu.isError = false;
            }
            catch (Exception ex)
            {
                IslemSonucu.Sonuc = 99;
                IslemSonucu.SonucEx = ex;
                IslemSonucu.SonucObject = hashSet;
                IslemSonucu.SonucMesaji = "Bir hata ile karşılaşıldı." + ex.Message;
                IslemSonucu.isError = true;
                return IslemSonucu;
            }
            return IslemSonucu;
        }
        /// <summary>
        /// Climbs through group parents until the row level is no deeper than the saved level. For
        /// example, a row found at level 3 for a saved level of 1 climbs twice.
        /// </summary>
        protected int FindParentRowHandle(RowInfo rowInfo, int rowHandle)
        {
            int rh = view.GetParentRowHandle(rowHandle);
            while (view.GetRowLevel(rh) > rowInfo.level)
                rh = view.GetParentRowHandle(rh);
            return rh;
        }
        protected int GetRowHandleToSelect(RowInfo rowInfo)
        {
            // Searches the key column from handle 0. A result of `int.MinValue` means no row was
            // found, and that value is returned unchanged.
            int rh = view.LocateByValue(0, view.Columns[keyFieldName], rowInfo.Id);
            if (rh != int.MinValue && view.GetRowLevel(rh) != rowInfo.level)
                return FindParentRowHandle(rowInfo, rh);
            return rh;
        }
        protected void SelectRowByRowInfo(RowInfo rowInfo, bool isFocused, Type T)
        {
            // Entries stored under other types are ignored, so one shared set can serve several
            // grids. `isFocused` chooses between moving focus to the row and adding it to the
            // selection.
            if (rowInfo.type == T)
            {
                if (isFocused)
                    view.FocusedRowHandle = GetRowHandleToSelect(rowInfo);
                else
                    view.SelectRow(GetRowHandleToSelect(rowInfo));
            }
        }
        /// <summary>
        /// For `Add`, all currently selected rows are read and any not yet stored are added. Every
        /// other action uses only the handle in `index`, and only `Remove` changes the set.
        /// </summary>
        public IslemSonucu SaveSelectionViewInfo(System.ComponentModel.CollectionChangeAction action, int index, Type T)
        {
            IslemSonucu IslemSonucu = new IslemSonucu();
            try
            {
                var keyIdCol = view.Columns[keyFieldName];
                // One struct is reused across iterations. Adding it to the set stores a copy, so
                // overwriting its fields later does not alter stored entries.
                RowInfo rowInfo = new RowInfo();
                int[] rowHandles = (action == System.ComponentModel.CollectionChangeAction.Add ? view.GetSelectedRows() : new int[] { index });
                for (int i = 0; i < rowHandles.Length; i++)
                {
                    rowInfo.level = view.GetRowLevel(rowHandles[i]);
                    rowInfo.Id = view.GetRowCellValue(rowHandles[i], keyIdCol);
                    rowInfo.type = T;
                    rowInfo.selectedData = view.GetRow(rowHandles[i]);
                    if (!hashSet.Contains(rowInfo) && action == System.ComponentModel.CollectionChangeAction.Add)
                    {
                        hashSet.Add(rowInfo);
                    }
                    else if (action == System.ComponentModel.CollectionChangeAction.Remove)
                    {
                        hashSet.Remove(rowInfo);
                    }

                }
                IslemSonucu.Sonuc = 1;
                IslemSonucu.SonucObject = hashSet;
                IslemSonucu.SonucEx = "";
                IslemSonucu.SonucMesaji = "İşlem Başarılı";
                IslemSonucu.isError = false;
            }
            catch (Exception ex)
            {
                IslemSonucu.Sonuc = 99;
                IslemSonucu.SonucEx = ex;
                IslemSonucu.SonucObject = hashSet;
                IslemSonucu.SonucMesaji = "Bir hata ile karşılaşıldı." + ex.Message;
                IslemSonucu.isError = true;
                return IslemSonucu;
            }
            return IslemSonucu;
        }
        public IslemSonucu LoadSelectionViewInfo(Type T)
        {
            IslemSonucu IslemSonucu = new IslemSonucu();
            // Called before `try` so that the `EndSelection` in `finally` is always paired with
            // it, and the cleared and restored selection is applied as one batch.
            view.BeginSelection();
            try
            {
                view.ClearSelection();
                foreach (var rowInfo in hashSet)
                {
                    SelectRowByRowInfo(rowInfo, false, T);
                }
                IslemSonucu.Sonuc = 1;
                IslemSonucu.SonucEx = "";
                IslemSonucu.SonucObject = hashSet;
                IslemSonucu.SonucMesaji = "İşlem Başarılı";
                IslemSonucu.isError = false;
            }
            catch (Exception ex)
            {
                IslemSonucu.Sonuc = 99;
                IslemSonucu.SonucEx = ex;
                IslemSonucu.SonucObject = hashSet;
                IslemSonucu.SonucMesaji = "Bir hata ile karşılaşıldı." + ex.Message;
                IslemSonucu.isError = true;
                return IslemSonucu;
            }
            finally
            {
                view.EndSelection();
            }
            return IslemSonucu;
        }
    }
}
