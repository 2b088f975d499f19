/*
 * Defines the Rele component as binary with two pins: ground as pin 1 and bidirectional as pin 2,
 * numbered in the order they are added.
 */
using System;
using System.Collections.Generic;
using SimDefinitions; 

namespace BralaVia
{
    public class Rele : Component
    {
        public Rele(msComponent strComp) : base(strComp)
        {
            Type = CompType.comp_rele;
            Class = CompClass.comp_binary;
            PinsQuant = 2;

            PinsList = new List<CompPin>();
            byte i = 1;
            PinsList.Add(new CompPin(i++, CompPinDen.comp_ground, ""));
            PinsList.Add(new CompPin(i++, CompPinDen.comp_bidirectional, ""));
        }
    }
}
