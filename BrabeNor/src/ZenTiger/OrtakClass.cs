namespace ZenTiger {
  using System;

  public class OrtakClass {

    /// <summary>
    /// Fits data into a field of exactly hane characters. Longer input keeps its first hane
    /// characters under either position. Shorter input is padded on the left for "start" or on the
    /// right for "end": with spaces when tur is string, with zeros when tur is int. For example,
    /// "42" with hane 5, int and "start" becomes "00042". Any other type or position returns data
    /// unchanged.
    /// </summary>
    public string strDeger(string data, int hane, Type tur, string position) {
      if (tur == typeof(string)) {
        if (position == "start") {
          if (data.Length > hane) {
            int result = data.Length - hane;
            data = data.Substring(0, data.Length - result);
          } else if (data.Length < hane) {
            int result = hane - data.Length;
            for (int i = 0; i < result; i++) {
              data = " " + data;
            }
          }
        } else if (position == "end") {
          if (data.Length > hane) {
            int result = data.Length - hane;
            data = data.Substring(0, data.Length - result);
          } else if (data.Length < hane) {
            int result = hane - data.Length;
            for (int i = 0; i < result; i++) {
              data = data + " ";
            }
          }
        }
      } else if (tur == typeof(int)) {
        if (position == "start") {
          if (data.Length > hane) {
            int result = data.Length - hane;
            data = data.Substring(0, data.Length - result);
          } else if (data.Length < hane) {
            int result = hane - data.Length;
            for (int i = 0; i < result; i++) {
              data = "0" + data;
            }
          }
        } else if (position == "end") {
          if (data.Length > hane) {
            int result = data.Length - hane;
            data = data.Substring(0, data.Length - result);
          } else if (data.Length < hane) {
            int result = hane - data.Length;
            for (int i = 0; i < result; i++) {
              data = data + "0";
            }
          }
        }
      }
      return data;
    }
    /// <summary>
    /// Returns def unchanged unless data has a second element. If that element is shorter than four
    /// characters, def is cut to that length. Otherwise the result is "1".
    /// </summary>
    public string haneSayisi(string def, dynamic data) {
      string s = def;
      if (data.Length > 1) {
        if (data[1].Length < 4) {
          // This removes length characters starting at index length, so def needs at least twice
          // that many characters. For example, def "0000" with data[1] "25" gives "00".
          s = s.Remove(data[1].Length, data[1].Length);
        } else {
          s = "1";
        }
      }
      return s;
    }
  }
}
