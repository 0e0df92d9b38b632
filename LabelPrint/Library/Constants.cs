/*
 * Two fixed theme colours, a light blue and a dark blue background, returned as new Color values
 * on each read.
 */
using System.Drawing;

namespace Aldevia.LabelPrint.Library
{
    public static class Constants
    {
        public static Color LightBackground
        {
            get { return Color.FromArgb(70, 188, 237); }
        }

        public static Color DarkBackground
        {
            get { return Color.FromArgb(25, 110, 156); }
        }

    }
}
