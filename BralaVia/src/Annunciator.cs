/*
 * Models an annunciator component: the constructor builds numbered pins from the subtype, and
 * GetText joins two stored text lines into one string.
 */
using System;

using SimDefinitions;

namespace BralaVia
{
    public class Annunciator : Component
    {

        private string msTextLine1;
        private string msTextLine2;

        public Annunciator(msComponent strComp) : base(strComp)
        {
            this.Type = CompType.Annunciator;
            this.Class = CompClass.ClassC;
            this.PinsQuant = 2;

            // AR_24H gets a third pin, numbered 3 and also marked AnnCom.
            if (strComp.SubypeId is AnnType && (AnnType)strComp.SubypeId == AnnType.AR_24H) this.PinsQuant = 3;

            ResetPins(0);

            byte i = 1;
            AddComponentPin(new CompPin(i++, CompPinDen.AnnCom, ""));
            AddComponentPin(new CompPin(i++, CompPinDen.AnnAlm, ""));

            if (PinsQuant > 2) AddComponentPin(new CompPin(i++, CompPinDen.AnnCom, ""));
        }

        public string GetText()
        {
            string str = msTextLine1;

            if (! String.IsNullOrEmpty(msTextLine2))
            {
                str = str + " /n" + msTextLine2;
            }
            return str;
        }
    }
}
