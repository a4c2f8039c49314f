/*
 * Entity Framework 6 context over the BRC_, LG_, MMX_ and ZEN_ sets that maps each entity class to
 * the database object named exactly like the class. The connection string comes either from the
 * caller or from BaseRepository.conStr, and the model does not create or change the schema.
 */
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Conventions;

namespace MELVEREX.Model
{
    /// <summary>
    /// Logo veri tabanının EF6 modeli: BRC_ görünümleri ve kullanılan tablolar. Şema programın
    /// dışında (Logo ve Renvatec\firstrun.sql) kurulduğundan veri tabanı başlatıcısı yoktur.
    /// </summary>
    public class A_MODEL : DbContext
    {
        static A_MODEL()
        {
            // A static constructor runs once, before the first context is built, so no query can
            // reach EF's default initializer, which would try to create a missing database from
            // this model.
            Database.SetInitializer<A_MODEL>(null);
        }

        /// <summary>
        /// Reads BaseRepository.conStr at construction time, so BaseRepository.conStrDoldur has to
        /// run first; until then that static field still holds its default null.
        /// </summary>
        public A_MODEL() : this(BaseRepository.conStr)
        {
        }

        public A_MODEL(string conStr) : base(conStr)
        {
        }

        public virtual DbSet<BRC_001_01_CAMPAIGN> BRC_001_01_CAMPAIGN { get; set; }
        public virtual DbSet<BRC_001_01_CLCARD> BRC_001_01_CLCARD { get; set; }
        public virtual DbSet<BRC_001_01_INVOICE> BRC_001_01_INVOICE { get; set; }
        public virtual DbSet<BRC_001_01_ITEM_BARCODE> BRC_001_01_ITEM_BARCODE { get; set; }
        public virtual DbSet<BRC_001_01_ITEM_BARCODE_VARIANT> BRC_001_01_ITEM_BARCODE_VARIANT { get; set; }
        public virtual DbSet<BRC_001_01_ITEMS> BRC_001_01_ITEMS { get; set; }
        public virtual DbSet<BRC_001_01_ITEMS_PRICE> BRC_001_01_ITEMS_PRICE { get; set; }
        public virtual DbSet<BRC_001_01_ORFICHE> BRC_001_01_ORFICHE { get; set; }
        public virtual DbSet<BRC_001_01_SATILAN_URUNLER> BRC_001_01_SATILAN_URUNLER { get; set; }
        public virtual DbSet<BRC_001_01_SERILOT> BRC_001_01_SERILOT { get; set; }
        public virtual DbSet<BRC_001_01_STFICHE> BRC_001_01_STFICHE { get; set; }
        public virtual DbSet<BRC_001_01_TUP_KIMLIK_KARTI> BRC_001_01_TUP_KIMLIK_KARTI { get; set; }
        public virtual DbSet<BRC_001_01_VARIANT> BRC_001_01_VARIANT { get; set; }
        /// <summary>
        /// The firm number 001 is fixed in these class names, and
        /// BaseRepository.firmaConfig.FirmaNo is not read here, so changing FirmaNo alone does not
        /// point these sets at another firm's tables.
        /// </summary>
        public virtual DbSet<LG_001_CAMPAIGN> LG_001_CAMPAIGN { get; set; }
        public virtual DbSet<LG_001_CMPGNLINE> LG_001_CMPGNLINE { get; set; }
        public virtual DbSet<LG_001_PRCLIST> LG_001_PRCLIST { get; set; }
        public virtual DbSet<LG_001_UNITBARCODE> LG_001_UNITBARCODE { get; set; }
        public virtual DbSet<LG_SLSMAN> LG_SLSMAN { get; set; }
        public virtual DbSet<MMX_CLIENT> MMX_CLIENT { get; set; }
        public virtual DbSet<ZEN_TUP_KIMLIK_KARTI> ZEN_TUP_KIMLIK_KARTI { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Tablo ve görünüm adları sınıf adlarının aynısıdır
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
            // For example, BRC_001_01_SERILOT is mapped to BRC_001_01_SERILOT rather than to a
            // pluralized name, and the rule covers every entity type in the model.
            modelBuilder.Types().Configure(c => c.ToTable(c.ClrType.Name));
        }
    }
}
