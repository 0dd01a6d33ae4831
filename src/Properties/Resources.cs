using System.Drawing;

namespace SELVOMEX.Properties
{
    // The status tab's lamp images (Config.DeviceReplies.cs): blank placeholders standing in for the original art.
    internal class Resources
    {
        internal static Bitmap norm
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap no_signal
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
