// Stand-in for DevExpress XtraReports (DevExpress.XtraReports.UI, .Parameters, DevExpress.XtraPrinting):
// a plain renderer. A report holds bands of controls bound to fields of its data rows. Printing raises
// PrintingSystem.StartPrint with a real PrintDocument, so handlers can set printer, copies and file
// name, and then writes one text file per print job into the print spool folder (environment variable
// RALLENEX_SPOOL, else "spool" under the current directory): "Report:", "Printer:" and "Copies:" lines,
// one block of FIELD=value lines per data row, and the parameters' values. SaveLayout writes the
// report's name, class, bands and bindings as XML, which FromFile reads back.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UserDesigner;

namespace DevExpress.XtraPrinting
{
    public delegate void PrintDocumentEventHandler(object sender, PrintDocumentEventArgs e);

    public class PrintDocumentEventArgs : EventArgs
    {
        public PrintDocumentEventArgs(PrintDocument printDocument)
        {
            PrintDocument = printDocument;
        }

        public PrintDocument PrintDocument { get; }
    }

    public class PrintingSystemBase
    {
        public event PrintDocumentEventHandler StartPrint;

        internal void BaskiBasliyor(PrintDocument belge)
        {
            StartPrint?.Invoke(this, new PrintDocumentEventArgs(belge));
        }
    }
}

namespace DevExpress.XtraReports.Parameters
{
    public class Parameter
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public Type Type { get; set; } = typeof(string);
        public object Value { get; set; }
    }

    public class ParameterCollection : Collection<Parameter>
    {
        /// <summary>The parameter with this name, or null.</summary>
        public Parameter this[string name] { get { return this.FirstOrDefault(p => p.Name == name); } }
    }
}

namespace DevExpress.XtraReports.UI
{
    public class XtraReport : Component
    {
        static int isSayaci;

        public XtraReport()
        {
            Name = GetType().Name;
            Sinif = GetType().FullName;
        }

        public string Name { get; set; }

        /// <summary>The class the report was made from; FromFile keeps the one its layout names.</summary>
        internal string Sinif { get; private set; }

        /// <summary>A list of rows, or a single object (one row).</summary>
        public object DataSource { get; set; }

        /// <summary>Only asks before a margins problem; this renderer has no margins to check.</summary>
        public bool ShowPrintMarginsWarning { get; set; } = true;

        public ParameterCollection Parameters { get; } = new ParameterCollection();
        public PrintingSystemBase PrintingSystem { get; } = new PrintingSystemBase();

        public event DesignerLoadedEventHandler DesignerLoaded;

        internal void TasarimciYuklendi(DesignerLoadedEventArgs e)
        {
            DesignerLoaded?.Invoke(this, e);
        }

        /// <summary>Prints to printerName, or to the default printer when it is empty.</summary>
        public void Print(string printerName = "")
        {
            YaziciAdlariniSerbestBirak();
            using (PrintDocument belge = new PrintDocument())
            {
                belge.DocumentName = Name;
                if (!string.IsNullOrEmpty(printerName))
                    belge.PrinterSettings.PrinterName = printerName;
                PrintingSystem.BaskiBasliyor(belge);
                Yaz(belge.PrinterSettings);
            }
        }

        void Yaz(PrinterSettings ayarlar)
        {
            StringBuilder metin = new StringBuilder();
            metin.AppendLine("Report: " + Name);
            metin.AppendLine("Printer: " + ayarlar.PrinterName);
            metin.AppendLine("Copies: " + ayarlar.Copies);
            foreach (object satir in Satirlar())
            {
                metin.AppendLine();
                foreach (string alan in BagliAlanlar())
                    metin.AppendLine(alan + "=" + Convert.ToString(AlanDegeri(satir, alan)));
            }
            if (Parameters.Count > 0)
            {
                metin.AppendLine();
                metin.AppendLine("Parameters:");
                foreach (Parameter p in Parameters)
                    metin.AppendLine(p.Name + "=" + Convert.ToString(p.Value));
            }
            string klasor = Environment.GetEnvironmentVariable("RALLENEX_SPOOL");
            if (string.IsNullOrEmpty(klasor))
                klasor = Path.Combine(Directory.GetCurrentDirectory(), "spool");
            Directory.CreateDirectory(klasor);
            string ad = string.Concat(Name.Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c));
            string dosya = DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "-" + Interlocked.Increment(ref isSayaci).ToString("D4") + "_" + ad + ".txt";
            File.WriteAllText(Path.Combine(klasor, dosya), metin.ToString(), Encoding.UTF8);
        }

        /// <summary>
        /// Mono's System.Drawing throws when a PrinterName that CUPS does not list is set. Where CUPS
        /// lists no printer at all, it is told there is no CUPS, so a name is kept as given.
        /// </summary>
        static void YaziciAdlariniSerbestBirak()
        {
            Type servis = typeof(PrinterSettings).Assembly.GetType("System.Drawing.Printing.PrintingServicesUnix");
            if (servis != null && PrinterSettings.InstalledPrinters.Count == 0)
                servis.GetField("cups_installed", BindingFlags.Static | BindingFlags.NonPublic)?.SetValue(null, false);
        }

        IEnumerable<object> Satirlar()
        {
            if (DataSource is IEnumerable liste && !(DataSource is string))
                return liste.Cast<object>();
            return new[] { DataSource };
        }

        static object AlanDegeri(object satir, string alan)
        {
            if (satir == null)
                return null;
            return TypeDescriptor.GetProperties(satir).Find(alan, true)?.GetValue(satir);
        }

        /// <summary>The fields the bands' controls are bound to, in band and control order.</summary>
        IEnumerable<string> BagliAlanlar()
        {
            return Bands.SelectMany(b => b.Controls).Select(c => c.BagliAlan).Where(a => a != null);
        }

        /// <summary>One line per band and per control with the expressions it shows, for the designer.</summary>
        internal IEnumerable<string> TasarimSatirlari()
        {
            foreach (Band band in Bands)
            {
                yield return band.Name;
                foreach (XRControl kontrol in band.Controls)
                    yield return "    " + kontrol.Name + " = " + string.Join(", ", kontrol.ExpressionBindings.Select(b => b.Expression));
            }
        }

        public BandCollection Bands { get; } = new BandCollection();

        /// <summary>Writes the report's name, class, parameters, bands and controls (with their bindings) as XML.</summary>
        public void SaveLayout(string fileName)
        {
            new XDocument(new XElement("XtraReportsLayout",
                new XAttribute("Name", Name),
                new XAttribute("Class", Sinif),
                Parameters.Select(p => new XElement("Parameter",
                    new XAttribute("Name", p.Name ?? ""),
                    new XAttribute("Description", p.Description ?? ""),
                    new XAttribute("Type", p.Type.FullName))),
                Bands.Select(b => new XElement("Band",
                    new XAttribute("Type", b.GetType().Name),
                    new XAttribute("Name", b.Name ?? ""),
                    b.Controls.Select(c => new XElement("Control",
                        new XAttribute("Type", c.GetType().Name),
                        new XAttribute("Name", c.Name ?? ""),
                        c.ExpressionBindings.Select(e => new XElement("ExpressionBinding",
                            new XAttribute("EventName", e.EventName),
                            new XAttribute("PropertyName", e.PropertyName),
                            new XAttribute("Expression", e.Expression))))))))).Save(fileName);
        }

        /// <summary>A report made from a layout that SaveLayout wrote.</summary>
        public static XtraReport FromFile(string path, bool loadState)
        {
            XElement kok = XDocument.Load(path).Root;
            XtraReport rapor = new XtraReport { Name = (string)kok.Attribute("Name"), Sinif = (string)kok.Attribute("Class") };
            foreach (XElement p in kok.Elements("Parameter"))
                rapor.Parameters.Add(new Parameter { Name = (string)p.Attribute("Name"), Description = (string)p.Attribute("Description"), Type = Type.GetType((string)p.Attribute("Type")) ?? typeof(string) });
            foreach (XElement b in kok.Elements("Band"))
            {
                Band band = (Band)Activator.CreateInstance(typeof(Band).Assembly.GetType(typeof(Band).Namespace + "." + (string)b.Attribute("Type")));
                band.Name = (string)b.Attribute("Name");
                foreach (XElement c in b.Elements("Control"))
                {
                    XRControl kontrol = (XRControl)Activator.CreateInstance(typeof(XRControl).Assembly.GetType(typeof(XRControl).Namespace + "." + (string)c.Attribute("Type")));
                    kontrol.Name = (string)c.Attribute("Name");
                    foreach (XElement e in c.Elements("ExpressionBinding"))
                        kontrol.ExpressionBindings.Add(new ExpressionBinding((string)e.Attribute("EventName"), (string)e.Attribute("PropertyName"), (string)e.Attribute("Expression")));
                    band.Controls.Add(kontrol);
                }
                rapor.Bands.Add(band);
            }
            return rapor;
        }
    }

    public class XRControl : Component
    {
        public string Name { get; set; }
        public Collection<ExpressionBinding> ExpressionBindings { get; } = new Collection<ExpressionBinding>();

        /// <summary>The data field of a "[FIELD]" binding of Text; parameters ("[Parameters.X]", "?X") are no field.</summary>
        internal string BagliAlan
        {
            get
            {
                string ifade = ExpressionBindings.FirstOrDefault(b => b.PropertyName == "Text")?.Expression?.Trim();
                if (ifade == null || !ifade.StartsWith("[") || !ifade.EndsWith("]") || ifade.StartsWith("[Parameters."))
                    return null;
                return ifade.Substring(1, ifade.Length - 2);
            }
        }
    }

    public class XRLabel : XRControl
    {
    }

    public class Band : XRControl
    {
        public XRControlCollection Controls { get; } = new XRControlCollection();
    }

    public class DetailBand : Band
    {
    }

    public class BandCollection : Collection<Band>
    {
        public void AddRange(Band[] bands)
        {
            foreach (Band band in bands)
                Add(band);
        }
    }

    public class XRControlCollection : Collection<XRControl>
    {
        public void AddRange(XRControl[] controls)
        {
            foreach (XRControl kontrol in controls)
                Add(kontrol);
        }
    }

    public class ExpressionBinding
    {
        public ExpressionBinding(string eventName, string propertyName, string expression)
        {
            EventName = eventName;
            PropertyName = propertyName;
            Expression = expression;
        }

        public string EventName { get; }
        public string PropertyName { get; }
        public string Expression { get; }
    }

    /// <summary>Prints a report; its PrintingSystem is the report's own.</summary>
    public class ReportPrintTool
    {
        readonly XtraReport report;

        public ReportPrintTool(XtraReport report)
        {
            this.report = report;
        }

        public PrintingSystemBase PrintingSystem { get { return report.PrintingSystem; } }

        public void Print()
        {
            report.Print();
        }
    }
}
