/*
 * Holds one static component list shared by all callers and looks components up by number or by
 * type.
 */
using System;
using System.Collections.Generic;

using SimDefinitions;

namespace BralaVia
{
    internal class CompMger
    {

        public static List<Component> CompsList = new List<Component>();

        public CompMger()
        {
        }

        public static Component Find(int iNr)
        {
            // Returns the first match only, so a duplicate number hides later entries; null when
            // nothing matches.
            if (CompsList != null) return CompsList.Find(item => item.Number == iNr);
            return null;
        }

        public static List<Component> FindAll(CompType iCompType)
        {
            if (CompsList != null) return CompsList.FindAll(item => item.Type == iCompType);
            return null;
        }

    }
}
