/*
 * Converts colours between RGB with 0..255 channels and hue, saturation and lightness on a 0..240
 * scale, using integer maths only. Divisions round to nearest by adding half the divisor first.
 * HSBtoRGB derives two levels, m1 and m2, and feeds them to ConvertHueToRGB once per channel, with
 * the hue shifted by +80 for red and -80 for blue. RGBtoHSB returns {hue, saturation, lightness}.
 * ChangeBrightness converts one way, adjusts the third value and converts back.
 */
using System;
using System.Drawing;

namespace OrbitGraph
{
    public class ColorUtil
    {
        /// <summary>
        /// Selects which channel drawImage varies; the numbers only tell the members apart.
        /// </summary>
        public enum HSB { hue = 10, saturation = 15, brightness = 20 }

        public ColorUtil()
        {
        }

        public static Color ChangeBrightness(Color baseColor, int brightnessChange)
        {
            int[] hsb = RGBtoHSB(baseColor);

            int b = hsb[2];
            // Clamps the adjusted value to 0..240: 100 + 50 gives 150, and 220 + 50 gives 240.
            if (brightnessChange >= 0)
            {
                if (b + brightnessChange <= 240)
                {
                    hsb[2] = b + brightnessChange;
                }
                else
                {
                    hsb[2] = 240;
                }
            }
            else
            {
                if (b + brightnessChange >= 0)
                {
                    hsb[2] = b + brightnessChange;
                }
                else
                {
                    hsb[2] = 0;
                }
            }

            // avoid too dark colors
            if (b <= 40)
            {
                hsb[2] = b + 40;
            }

            return HSBtoRGB(hsb[0], hsb[1], hsb[2]);
        }

        public static Color HSBtoRGB(int hue, int sat, int bright)
        {
            int RGBMax = 255;
            int HSLMax = 240;

            int R, G, B;

            // Gray needs no hue: 120 maps to 120 * 255 / 240 = 127 for all channels.
            if (sat == 0)
            {
                // if saturation = 0, color is a shade of gray
                int n = ((bright * RGBMax) / HSLMax);
                R = n;
                G = n;
                B = n;
            }
            else
            {
                // if saturation is > 0, color has a hue
                int m1; // up
                int m2; // down

                // if brightness is <= 0.5, the color is dark
                if (bright <= HSLMax / 2)
                {
                    // Example, red at full saturation: bright 120 and sat 240 give m2 = (120 * 480
                    // + 120) / 240 = 240 and m1 = 0. Red samples hue 80 and gets 240, scaled to
                    // 255; green at hue 0 and blue at 160 get 0.
                    m2 = ((bright * (HSLMax + sat)) + (HSLMax / 2)) / HSLMax;
                }
                // if brightness is > 0.5, the color is light
                else
                {
                    m2 = bright + sat - ((bright * sat) + (HSLMax / 2)) / HSLMax;
                }

                m1 = 2 * bright - m2;

                R = (ConvertHueToRGB(m1, m2, hue + HSLMax / 3) * RGBMax + (HSLMax / 2)) / HSLMax;
                G = (ConvertHueToRGB(m1, m2, hue) * RGBMax + (HSLMax / 2)) / HSLMax;
                B = (ConvertHueToRGB(m1, m2, hue - HSLMax / 3) * RGBMax + (HSLMax / 2)) / HSLMax;

            }

            return Color.FromArgb(R, G, B);
        }

        // intermediate routine used by HSBtoRGB function
        private static int ConvertHueToRGB(int n1, int n2, int hue)
        {
            int HSLMax = 240;
            // Wraps shifted hues back into 0..240, so -80 becomes 160.
            if (hue < 0)
            {
                hue = hue + HSLMax;
            }

            if (hue > HSLMax)
            {
                hue = hue - HSLMax;
            }

            // return RGB
            if (hue < HSLMax / 6)
            {
                return n1 + (((n2 - n1) * hue + (HSLMax / 12)) / (HSLMax / 6));
            }
            if (hue < HSLMax / 2)
            {
                return n2;
            }
            if (hue < HSLMax * 2 / 3)
            {
                return n1 + (((n2 - n1) * ((HSLMax * 2 / 3) - hue) + (HSLMax / 12)) / (HSLMax / 6));
            }

            return n1;
        }


        public static int[] RGBtoHSB(System.Drawing.Color color)
        {
            int[] hsb = new int[3];

            int HSLMax = 240;
            int RGBMax = 255;

            int H, L, S;
            int r, g, b, d, cMax, cMin;

            r = color.R;
            g = color.G;
            b = color.B;

            cMax = Math.Max(Math.Max(r, g), b);
            cMin = Math.Min(Math.Min(r, g), b);

            // Lightness is the mean of max and min, rescaled; red (255, 0, 0) gives (255 * 240 +
            // 255) / 510 = 120.
            L = (((cMax + cMin) * HSLMax) + RGBMax) / (2 * RGBMax);

            // Equal channels mean gray, with hue and saturation 0.
            if (cMax == cMin)
            {
                S = 0;
                H = 0;
            }
            else
            {
                // Saturation divides the spread by max + min for dark colours or by its complement
                // for light ones; red gives (255 * 240 + 127) / 255 = 240.
                if (L <= (HSLMax / 2))
                {
                    S = (((cMax - cMin) * HSLMax) + ((cMax + cMin) / 2)) / (cMax + cMin);
                }
                else
                {
                    S = (((cMax - cMin) * HSLMax) + ((2 * RGBMax - cMax - cMin) / 2)) / (2 * RGBMax - cMax - cMin);
                }
                int r2, g2, b2;
                d = cMax - cMin;
                // Each channel's distance from the maximum is scaled to 0..40. The maximal channel
                // then selects a 0, 80 or 160 sector and the other two refine it; for red, g2 and
                // b2 are both 40, so H is 0.
                r2 = (((cMax - r) * (HSLMax / 6)) + (d / 2)) / d;
                g2 = (((cMax - g) * (HSLMax / 6)) + (d / 2)) / d;
                b2 = (((cMax - b) * (HSLMax / 6)) + (d / 2)) / d;
                if (r == cMax)
                {
                    H = b2 - g2;
                }
                else if (g == cMax)
                {
                    H = (HSLMax / 3) + r2 - b2;
                }
                else
                {
                    H = (2 * HSLMax / 3) + g2 - r2;
                }

                if (H < 0)
                {
                    H += HSLMax;
                }
                if (H > HSLMax)
                {
                    H -= HSLMax;
                }
            }

            hsb[0] = H;
            hsb[1] = S;
            hsb[2] = L;

            return hsb;
        }

    }
}
