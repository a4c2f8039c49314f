namespace RalleNex.Class
{
    /// <summary>
    /// The pager figures of frmUrunler.sayfaHesapla: pageCount pages in all, endIndex the last
    /// button of the first window, pageSpan buttons in a window, dblPageCount the unrounded page
    /// count.
    /// </summary>
    public class PageCalculate
    {
        public long pageCount { get; set; }
        public long endIndex { get; set; }
        public int pageSpan { get; set; }
        public double dblPageCount { get; set; }
    }
}
