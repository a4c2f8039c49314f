namespace ZenTiger {
  using System.Drawing;

  /// <summary>
  /// Plain holder of display text, value, selection flag and image.
  /// </summary>
  public class Page {
    public string Text { get; set; }
    public string Value { get; set; }
    public bool Selected { get; set; }
    public Image img { get; set; }
  }
}
