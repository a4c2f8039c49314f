using System.Drawing;

namespace RalleNex.Properties
{
    /// <summary>
    /// The images the forms put on their buttons. The art itself is not part of the project, so
    /// each one is a blank, transparent placeholder of button-icon size. Every read gives a new
    /// image, which the caller may keep or dispose.
    /// </summary>
    public class Resources
    {
        public static Bitmap list
        {
            get { return BosResim(); }
        }

        public static Bitmap file
        {
            get { return BosResim(); }
        }

        public static Bitmap turkish_lira
        {
            get { return BosResim(); }
        }

        private static Bitmap BosResim()
        {
            return new Bitmap(16, 16);
        }
    }
}
