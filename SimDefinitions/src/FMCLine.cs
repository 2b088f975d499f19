/*
 * Declares a byte-backed enumeration of line identifiers, whose values are numbered from zero in
 * the order they are declared.
 */
namespace SimDefinitions
{
    public enum FMCLine : byte
    {
        /// <summary>
        /// NN has value 0 because it comes first, so it is the default value of any FMCLine that is
        /// never assigned.
        /// </summary>
        NN,
        Line00_L,
        Line00_S,
        Line01_L,
        Line01_M,
        Line01_S,
        Line01_X,
        Line02_L,
        Line02_M,
        Line02_S,
        Line02_X,
        Line03_L,
        Line03_M,
        Line03_S,
        Line03_X,
        Line04_L,
        Line04_M,
        Line04_X,
        Line05_L,
        Line05_M,
        Line05_X,
        Line06_L,
        Line06_M,
        Line06_X,
        LineEntry
    }
}
