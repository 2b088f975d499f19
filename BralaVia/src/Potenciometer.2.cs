/*
 * Defines the Potenciometer component as continuous, with three pins numbered in the order they
 * are added: a bidirectional pin 1, the wiper as pin 2 and ground as pin 3.
 */
using System;
using System.Collections.Generic;
using SimDefinitions;

namespace BralaVia
{
    public class Potenciometer : Component
    {

        public Potenciometer(msComponent strComp) : base(strComp)
        {

            Type = CompType.comp_potenciometer;
            Class = CompClass.comp_continuous;
            PinsQuant = 3;

            PinsList = new List<CompPin>();
            byte i = 1;
            PinsList.Add(new CompPin(i++, CompPinDen.comp_bidirectional, ""));
            PinsList.Add(new CompPin(i++, CompPinDen.comp_wiper, ""));
            PinsList.Add(new CompPin(i++, CompPinDen.comp_ground, ""));
        }
    }
}
