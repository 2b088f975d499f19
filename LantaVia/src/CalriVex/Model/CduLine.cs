/*
 * Holds the display data for one output line: the two line objects passed to the constructor, plus
 * text, colour, mode, and small and large font sizes and character spacings that start at fixed
 * defaults.
 */
using SimDefinitions;
using System;

namespace CalriVex.Model
{
    public class CduLine
    {
        public FmcLogicLine FmcLine { get; set; }
        public FmcLine Line { get; set; }
        public double SmallFontSize { get; set; }
        public double SmallCharSpacing { get; set; }
        public double LargeFontSize { get; set; }
        public double LargeCharSpacing { get; set; }
        public String Color { get; set; }
        public String LineText { get; set; }
        public String Mode { get; set; }

        public CduLine(FmcLogicLine iFmcLine, FmcLine iLine)
        {
            FmcLine = iFmcLine;
            SmallCharSpacing = 6.1;
            SmallFontSize = 20;
            LargeCharSpacing = 1.6;
            LargeFontSize = 28;
            LineText = "";
            Line = iLine;
            // Mode starts as "NN" and LineText as empty, while Color is left null because the
            // constructor never sets it.
            Mode = "NN";
        }

    }
}
