/*
 * Keeps the user's saved choices as one shared object that every part of the program reads and
 * writes through Default. Each property is a typed view over the base class's indexer, keyed by
 * the property's own name. The indexer loads the saved value on first read, or falls back to the
 * attribute default converted to the property's type. Writes stay in memory until Save runs, and
 * because every setting is user-scoped, each user gets a separate saved copy.
 */
namespace RalleNex.Properties
{
    /// <summary>
    /// The program's saved choices, one per user. Values change in memory and are written by Save;
    /// the next start reads them back. The *Design flags tell that a grid layout was saved for
    /// that list, the checkstate* strings hold the ticked column indexes ("0,3"), client is the
    /// code the price adaptation narrows the lists to, uyarlama picks its source (CYPHCODE or
    /// SPECODE) and cbUyarlama turns it on, KullaniciBilgisi holds the signed-in user as JSON.
    /// </summary>
    public sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// The static initializer runs once, before the first use of the type. Synchronized marks
        /// this same instance so its indexer locks on each read and write, which is why the cast
        /// back to Settings is valid. Forms on different threads can then share it without tearing
        /// values.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        /// <summary>
        /// Every caller gets the same instance, so a value set in one form is seen by all others at
        /// once, even before Save.
        /// </summary>
        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// UserScopedSetting makes the value writable and saved per user. The string "False" is
        /// converted to a bool and only used while no saved value exists.
        /// </summary>
        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool UrunDesign
        {
            // The key must spell the property name exactly, since the indexer looks settings up by
            // that name. A mismatch fails at run time, not at compile time. The cast unboxes the
            // stored object.
            get { return (bool)this["UrunDesign"]; }
            // The base indexer raises SettingChanging, where a handler can cancel, and then
            // PropertyChanged. The value is not on disk until Save.
            set { this["UrunDesign"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool VariantDesign
        {
            get { return (bool)this["VariantDesign"]; }
            set { this["VariantDesign"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool MusteriDesign
        {
            get { return (bool)this["MusteriDesign"]; }
            set { this["MusteriDesign"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool IrsaliyeDesign
        {
            get { return (bool)this["IrsaliyeDesign"]; }
            set { this["IrsaliyeDesign"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool FaturaDesign
        {
            get { return (bool)this["FaturaDesign"]; }
            set { this["FaturaDesign"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool SeriDesign
        {
            get { return (bool)this["SeriDesign"]; }
            set { this["SeriDesign"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool SiparisDesign
        {
            get { return (bool)this["SiparisDesign"]; }
            set { this["SiparisDesign"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool SatinDesign
        {
            get { return (bool)this["SatinDesign"]; }
            set { this["SatinDesign"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool TupDesign
        {
            get { return (bool)this["TupDesign"]; }
            set { this["TupDesign"] = value; }
        }

        /// <summary>
        /// An empty default means nothing has been saved for this list yet. Calling Split(',') on
        /// it gives one empty entry, not zero entries, so a reader must skip blanks before parsing
        /// indexes.
        /// </summary>
        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string checkstateurun
        {
            // The string is passed through as stored. Nothing here checks that it holds
            // comma-separated numbers.
            get { return (string)this["checkstateurun"]; }
            set { this["checkstateurun"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string checkstatevaryant
        {
            get { return (string)this["checkstatevaryant"]; }
            set { this["checkstatevaryant"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string checkstatesmusteri
        {
            get { return (string)this["checkstatesmusteri"]; }
            set { this["checkstatesmusteri"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string checkstateirsaliye
        {
            get { return (string)this["checkstateirsaliye"]; }
            set { this["checkstateirsaliye"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string checkstatefatura
        {
            get { return (string)this["checkstatefatura"]; }
            set { this["checkstatefatura"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string checkstateseri
        {
            get { return (string)this["checkstateseri"]; }
            set { this["checkstateseri"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string checkstatesiparis
        {
            get { return (string)this["checkstatesiparis"]; }
            set { this["checkstatesiparis"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string checkstateSatin
        {
            get { return (string)this["checkstateSatin"]; }
            set { this["checkstateSatin"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string checkstatetup
        {
            get { return (string)this["checkstatetup"]; }
            set { this["checkstatetup"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string client
        {
            get { return (string)this["client"]; }
            set { this["client"] = value; }
        }

        /// <summary>
        /// Unlike the other strings, this default is not empty, so a new user starts with CYPHCODE
        /// as the source. Any other text that is written is stored without a check.
        /// </summary>
        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("CYPHCODE")]
        public string uyarlama
        {
            get { return (string)this["uyarlama"]; }
            set { this["uyarlama"] = value; }
        }

        /// <summary>
        /// This flag and uyarlama are independent. Turning the flag off keeps the chosen source for
        /// the next time it is turned on.
        /// </summary>
        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool cbUyarlama
        {
            get { return (bool)this["cbUyarlama"]; }
            set { this["cbUyarlama"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string KullaniciBilgisi
        {
            get { return (string)this["KullaniciBilgisi"]; }
            set { this["KullaniciBilgisi"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool otoReload
        {
            get { return (bool)this["otoReload"]; }
            set { this["otoReload"] = value; }
        }

        /// <summary>
        /// The page size is kept as text, so readers must parse it; for example "250" parses to
        /// 250. A non-numeric value written here is saved as is and only fails when parsed.
        /// </summary>
        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("250")]
        public string sayfadakiVeriSayisi
        {
            get { return (string)this["sayfadakiVeriSayisi"]; }
            set { this["sayfadakiVeriSayisi"] = value; }
        }

        /// <summary>
        /// Empty until a printer is chosen and saved. The text is kept as written, with no check
        /// against the printers on the machine.
        /// </summary>
        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string yazici
        {
            get { return (string)this["yazici"]; }
            set { this["yazici"] = value; }
        }
    }
}
