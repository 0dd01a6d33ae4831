using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;

namespace Misc
{
    /// <summary>
    /// One product label: the device type, the second text (the IMEI on the test page) and a
    /// Code 128 (code set B) barcode of the code with the code printed under it.
    /// Positions are in points (1/72 inch): the second text starts at x2, the barcode at x3, and
    /// the bars are h3 high. One module of the barcode is two printer dots at the resolution
    /// given to Print2.
    /// </summary>
    public class PrintBarCodeClass
    {
        // Code 128 widths of bar, space, bar, space, bar, space for values 0..106 (106 is the stop
        // symbol, which has a seventh, final bar). Code set B: value = character - 32.
        static readonly string[] patterns = {
            "212222", "222122", "222221", "121223", "121322", "131222", "122213", "122312", "132212", "221213",
            "221312", "231212", "112232", "122132", "122231", "113222", "123122", "123221", "223211", "221132",
            "221231", "213212", "223112", "312131", "311222", "321122", "321221", "312212", "322112", "322211",
            "212123", "212321", "232121", "111323", "131123", "131321", "112313", "132113", "132311", "211313",
            "231113", "231311", "112133", "112331", "132131", "113123", "113321", "133121", "313121", "211331",
            "231131", "213113", "213311", "213131", "311123", "311321", "331121", "312113", "312311", "332111",
            "314111", "221411", "431111", "111224", "111422", "121124", "121421", "141122", "141221", "112214",
            "112412", "122114", "122411", "142112", "142211", "241211", "221114", "413111", "241112", "134111",
            "111242", "121142", "121241", "114212", "124112", "124211", "411212", "421112", "421211", "212141",
            "214121", "412121", "111143", "111341", "131141", "114113", "114311", "411113", "411311", "113141",
            "114131", "311141", "411131", "211412", "211214", "211232", "2331112" };

        string code;
        string text2;
        string devType;
        float x2;
        float x3;
        float h3;

        public PrintBarCodeClass(string code, string text2, string devType, string x2, string x3, string h3)
        {
            this.code = code;
            this.text2 = text2;
            this.devType = devType;
            this.x2 = Convert.ToSingle(x2);
            this.x3 = Convert.ToSingle(x3);
            this.h3 = Convert.ToSingle(h3);
        }

        /// <summary>
        /// Module widths of the code's barcode, bar first, spaces and bars alternating: start B,
        /// the characters, the mod-103 check value and the stop symbol. An empty code gives ""
        /// (the label is then printed without a barcode). A character outside code set B
        /// (below ' ' or above DEL) throws.
        /// </summary>
        internal static string Encode(string code)
        {
            if (code == "")
                return "";
            StringBuilder sb = new StringBuilder(patterns[104]);
            int sum = 104;
            for (int i = 0; i < code.Length; i++)
            {
                int v = code[i] - 32;
                sb.Append(patterns[v]);
                sum += v * (i + 1);
            }
            sb.Append(patterns[sum % 103]);
            sb.Append(patterns[106]);
            return sb.ToString();
        }

        /// <summary>
        /// Prints the label on the named printer (an empty name is the default printer). The
        /// printer's own error (unknown name, no printer) is thrown to the caller.
        /// </summary>
        public void Print2(string printerName, decimal resolution)
        {
            PrintDocument pd = new PrintDocument();
            pd.DocumentName = code;
            if (printerName != "")
                pd.PrinterSettings.PrinterName = printerName;
            int dpi = Convert.ToInt32(resolution);
            PrinterResolution pr = new PrinterResolution();
            pr.Kind = PrinterResolutionKind.Custom;
            pr.X = dpi;
            pr.Y = dpi;
            pd.DefaultPageSettings.PrinterResolution = pr;
            float module = 2 * 72f / dpi;
            pd.PrintPage += (s, e) => Draw(e.Graphics, module);
            pd.Print();
        }

        void Draw(Graphics g, float module)
        {
            // Points rather than the printer's default hundredths of an inch: Mono's printing
            // places text at the wrong scale in that unit.
            g.PageUnit = GraphicsUnit.Point;
            using (Font font = new Font("Arial", 9))
            {
                g.DrawString(devType, font, Brushes.Black, 4, 2);
                g.DrawString(text2, font, Brushes.Black, x2, 14);
                string bars = Encode(code);
                float x = x3;
                for (int i = 0; i < bars.Length; i++)
                {
                    float w = (bars[i] - '0') * module;
                    if (i % 2 == 0)
                        g.FillRectangle(Brushes.Black, x, 28, w, h3);
                    x += w;
                }
                g.DrawString(code, font, Brushes.Black, x3, 28 + h3 + 2);
            }
        }
    }
}
