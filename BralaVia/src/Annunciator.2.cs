/*
 * Defines the annunciator component: the constructor sets its type and class and builds its pin
 * list, and GetText joins the two stored text lines into one string.
 */
using System;
using System.Collections.Generic;
using SimDefinitions;

namespace BralaVia
{
    public class Annunciator : Component
    {

        private string msTextLine1; 
        private string msTextLine2;

        public Annunciator(msComponent strComp) : base(strComp)
        {
            Type = CompType.comp_annunciator;
            Class = CompClass.comp_linear;
            PinsQuant = 2;

            // Only the ann_default subtype gets a third unidirectional pin, numbered 3 and added
            // after the common pin.
            if (strComp.SubypeId is AnnType.ann_default)
            {
                PinsQuant = 3;
            }

            PinsList = new List<CompPin>();

            byte i = 1;
            PinsList.Add(new CompPin(i++, CompPinDen.comp_unidirectional, ""));
            PinsList.Add(new CompPin(i++, CompPinDen.comp_common, ""));

            if(PinsQuant > 2) PinsList.Add(new CompPin(i++, CompPinDen.comp_unidirectional, ""));
  
        }

        public string GetText()
        {
            string sText = "";
            sText = msTextLine1; 
            // msTextLine2 is appended only when it is non-empty; otherwise msTextLine1 is returned
            // alone.
            if (!string.IsNullOrEmpty(msTextLine2))
                sText = sText + " /n" + msTextLine2; 
            return sText;
        }

    }
}
