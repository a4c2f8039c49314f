/*
 * Plain data holder for an operation's outcome: message, result object, integer code, a second
 * object and an error flag.
 */
namespace BrabeNor
{
    public class IslemSonucu
    {
        public string SonucMesaji { get; set; }
        public object SonucObject { get; set; }
        public int Sonuc { get; set; }
        public object SonucEx { get; set; }
        public bool isError { get; set; }
    }
}
