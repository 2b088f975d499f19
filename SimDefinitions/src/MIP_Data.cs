/*
 * Six values in a fixed layout with no padding, two 4-byte ints and four 8-byte doubles, 40 bytes
 * in declared order.
 */
using System.Runtime.InteropServices;

namespace SimDefinitions
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MIP_Data
    {
        public double Flaps_Handle_Percent;
        public int Gear_Handle_Position;
        public int Spoilers_Armed;
        public double Spoilers_Handle_Position;
        public double Brake_Left_Position;
        public double Brake_Right_Position;
    }
}
