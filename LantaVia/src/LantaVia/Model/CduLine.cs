/*
 * Holds one display line's font sizes, character spacing, colour, text and mode, pairing an
 * FmcLogicLine with a SimDefinitions.FmcLine; the constructor fills in defaults.
 */
using SimDefinitions;

namespace LantaVia.Model
{
    public class CduLine
    {
        public FmcLogicLine FmcLine { get; set; }
        /// <summary>
        /// Namespace-qualified because inside this class the bare name FmcLine refers to the
        /// property above.
        /// </summary>
        public SimDefinitions.FmcLine Line { get; set; }       
        public double SmallFontSize { get; set; }
        public double SmallCharSpacing { get; set; }
        public double LargeFontSize { get; set; }
        public double LargeCharSpacing { get; set; }
        /// <summary>
        /// The constructor does not set this, so it stays null until assigned.
        /// </summary>
        public string Color { get; set; }
        public string LineText { get; set; }
        public string Mode { get; set; }

        public CduLine(FmcLogicLine iFmcLine, SimDefinitions.FmcLine iLine)
        {
            FmcLine = iFmcLine;
            SmallCharSpacing = 6.1;
            SmallFontSize = 20;
            LargeCharSpacing = 1.6;
            LargeFontSize = 28;
            LineText = "";
            Line = iLine;
            Mode = "NN";
        }
      

    }
}
