using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using MELVEREX;

namespace RalleNex.Tests
{
    /// <summary>
    /// Works the program's windows as a user does: opens them on the UI thread of <see cref="Ui"/>,
    /// reaches their (private) controls and handlers by name, clicks buttons, and answers every
    /// message box they show, keeping its text.
    /// </summary>
    public static class Forms
    {
        const BindingFlags Uyeler = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        static readonly List<string> kutular = new List<string>();
        static Timer kapatici;

        /// <summary>A field of the object (a control of a form, a state field), by name.</summary>
        public static T Al<T>(object nesne, string ad)
        {
            for (Type t = nesne.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo alan = t.GetField(ad, Uyeler);
                if (alan != null)
                    return (T)alan.GetValue(nesne);
            }
            throw new MissingFieldException(nesne.GetType().Name, ad);
        }

        /// <summary>Calls a (private) method or handler of the object by name; the first one taking as many arguments.</summary>
        public static object Cagir(object nesne, string ad, params object[] argumanlar)
        {
            MethodInfo metot = nesne.GetType().GetMethods(Uyeler).First(m => m.Name == ad && m.GetParameters().Length == argumanlar.Length);
            try { return metot.Invoke(nesne, argumanlar); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>Makes and shows a window on the UI thread and lets the work its Load queues run for bekle ms.</summary>
        public static T Ac<T>(Func<T> yeni, int bekle = 300) where T : Form
        {
            T form = Ui.Run(() => { T f = yeni(); f.Show(); return f; });
            Ui.Pump(bekle);
            return form;
        }

        public static void Kapat(Form form)
        {
            Ui.Run(() => { if (!form.IsDisposed) form.Close(); });
        }

        /// <summary>Runs the work on the UI thread, then lets queued messages run for bekle ms; returns the texts of the message boxes shown meanwhile (each answered with OK).</summary>
        public static List<string> Mesajlar(Action is_, int bekle = 0)
        {
            Ui.Run(() =>
            {
                if (kapatici == null)
                {
                    kapatici = new Timer { Interval = 100 };
                    kapatici.Tick += (s, e) => KutulariKapat();
                    kapatici.Start();
                }
                kutular.Clear();
                is_();
            });
            if (bekle > 0)
                Ui.Pump(bekle);
            return Ui.Run(() => { List<string> metinler = kutular.ToList(); kutular.Clear(); return metinler; });
        }

        /// <summary>Clicks the form's button with this field name; returns the texts of the message boxes it showed.</summary>
        public static List<string> Tikla(Form form, string buton, int bekle = 0)
        {
            return Mesajlar(() => Al<Button>(form, buton).PerformClick(), bekle);
        }

        /// <summary>Mono shows MessageBox.Show as a form of this nested type, with the text in msgbox_text.</summary>
        static void KutulariKapat()
        {
            foreach (Form kutu in Application.OpenForms.Cast<Form>().Where(f => f.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm" && f.Visible).ToList())
            {
                kutular.Add(Al<string>(kutu, "msgbox_text"));
                kutu.DialogResult = DialogResult.OK;
                kutu.Close();
            }
        }

        /// <summary>The handle of the grid row whose field has this value (compared as text), or -1.</summary>
        public static int Satir(GridView gv, string alan, object deger)
        {
            return Enumerable.Range(0, gv.RowCount).Where(i => Convert.ToString(gv.GetRowCellValue(i, alan)) == Convert.ToString(deger)).DefaultIfEmpty(-1).First();
        }
    }

    /// <summary>Reads and writes the stand-in database directly, to check what a job stored and to restore it.</summary>
    public static class Sql
    {
        static SqlCommand Komut(SqlConnection baglanti, string sql, object[] degerler)
        {
            SqlCommand komut = new SqlCommand(sql, baglanti);
            for (int i = 0; i < degerler.Length; i++)
                komut.Parameters.AddWithValue("@p" + i, degerler[i]);
            return komut;
        }

        /// <summary>The rows of a query; values are passed as @p0, @p1 ….</summary>
        public static List<object[]> Oku(string sql, params object[] degerler)
        {
            using (SqlConnection baglanti = new SqlConnection(BaseRepository.conStr))
            {
                baglanti.Open();
                List<object[]> satirlar = new List<object[]>();
                using (SqlDataReader okuyucu = Komut(baglanti, sql, degerler).ExecuteReader())
                    while (okuyucu.Read())
                    {
                        object[] satir = new object[okuyucu.FieldCount];
                        okuyucu.GetValues(satir);
                        satirlar.Add(satir);
                    }
                return satirlar;
            }
        }

        /// <summary>The first value of a query, as text ("" when there is no row).</summary>
        public static string Deger(string sql, params object[] degerler)
        {
            return Oku(sql, degerler).Select(s => Convert.ToString(s[0], System.Globalization.CultureInfo.InvariantCulture)).FirstOrDefault() ?? "";
        }

        public static int Yaz(string sql, params object[] degerler)
        {
            using (SqlConnection baglanti = new SqlConnection(BaseRepository.conStr))
            {
                baglanti.Open();
                return Komut(baglanti, sql, degerler).ExecuteNonQuery();
            }
        }
    }
}
