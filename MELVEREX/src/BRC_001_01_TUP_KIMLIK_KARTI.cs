/*
 * Holds one row of the cylinder identity card set, keyed by ID, with the cylinder's stock item,
 * owner and balance, serial numbers, manufacture and test data, physical values and latest
 * movement columns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class BRC_001_01_TUP_KIMLIK_KARTI
    {
        /// <summary>
        /// ROW_ID is nullable and is not the key. ID has DatabaseGenerated None, so an insert has
        /// to supply it.
        /// </summary>
        public long? ROW_ID { get; set; }

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int ID { get; set; }
        public int? TUP_STOK_ID { get; set; }
        [StringLength(51)]
        public string TUP_STOK_ADI { get; set; }
        [StringLength(51)]
        public string TUP_STOK_ADI2 { get; set; }
        [StringLength(201)]
        public string TUP_STOK_ADI3 { get; set; }
        [StringLength(11)]
        public string TUP_STOK_SPECODE { get; set; }
        [StringLength(11)]
        public string TUP_STOK_SPECODE2 { get; set; }
        [StringLength(11)]
        public string TUP_STOK_SPECODE3 { get; set; }
        [StringLength(11)]
        public string TUP_STOK_SPECODE4 { get; set; }
        [StringLength(11)]
        public string TUP_STOK_SPECODE5 { get; set; }
        public int? TUP_SAHIBI_ID { get; set; }
        /// <summary>
        /// TUP_SAHIBI, together with ID, SERI_NO, TUP_STOK_ADI, ISLETME_BASINCI, TUP_AGIRLIK and
        /// both test dates, is a name the cylinder label creates a field for.
        /// </summary>
        [StringLength(201)]
        public string TUP_SAHIBI { get; set; }
        public double? TUP_SAHIBI_ALACAK { get; set; }
        public double? TUP_SAHIBI_BORC { get; set; }
        /// <summary>
        /// SERI_NO and the three other serial number columns are separate strings of up to 50
        /// characters; StringLength makes EF validation reject longer values on save.
        /// </summary>
        [StringLength(50)]
        public string SERI_NO { get; set; }
        [StringLength(50)]
        public string SERI_NO_ENT { get; set; }
        [StringLength(50)]
        public string SERI_NO_SANBAK { get; set; }
        [StringLength(50)]
        public string SERI_NO_URETICI { get; set; }
        public DateTime? URETIM_TARIHI { get; set; }
        [StringLength(101)]
        public string URETICI_FIRMA_UNVAN { get; set; }
        /// <summary>
        /// The test dates are DateTime?, so a card with no recorded date holds null rather than
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? SON_TEST_TARIHI { get; set; }
        public DateTime? GELECEK_TEST_TARIHI { get; set; }
        [StringLength(101)]
        public string SON_TEST_YAPAN_KURULUS { get; set; }
        /// <summary>
        /// ISLETME_BASINCI, TUP_AGIRLIK and TUP_ET_KALINLIGI are strings of up to 25 characters, so
        /// any numeric comparison needs parsing first.
        /// </summary>
        [StringLength(25)]
        public string ISLETME_BASINCI { get; set; }
        [StringLength(25)]
        public string TUP_AGIRLIK { get; set; }
        [StringLength(25)]
        public string TUP_ET_KALINLIGI { get; set; }
        public short? TUP_AKTIFLIK { get; set; }
        [StringLength(50)]
        public string EK_BARKOD { get; set; }
        [StringLength(251)]
        public string ACIKLAMA { get; set; }
        [StringLength(25)]
        public string HAREKET_MODUL_KODU { get; set; }
        public short? HAREKET_GIRIS_CIKIS { get; set; }
        [StringLength(51)]
        public string HAREKET_DURUM_ADI { get; set; }
        public double? SON_VERILIS_FIYATI { get; set; }
        [StringLength(201)]
        public string SON_DURUM_MUSTERI { get; set; }
        public int? BARKOD_BASILDI { get; set; }
    }
}
