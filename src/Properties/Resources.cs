using System.Drawing;

namespace SELVOMEX.Properties
{
    // The status tab's lamp images (Config.4.cs): plain squares standing in for the original art.
    internal class Resources
    {
        // Lamp on: the value is valid or the input is active.
        internal static Bitmap norm
        {
            get { return Lamp(Color.LimeGreen); }
        }

        // Lamp off: no signal, invalid or inactive.
        internal static Bitmap no_signal
        {
            get { return Lamp(Color.Silver); }
        }

        static Bitmap Lamp(Color color)
        {
            Bitmap b = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(b))
                g.Clear(color);
            return b;
        }
    }
}
