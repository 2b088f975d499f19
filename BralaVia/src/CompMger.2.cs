/*
 * Keeps one static list of components shared by all callers and looks entries up by number or by
 * type. Find returns the first match or null, FindAll returns a list that may be empty, and both
 * return null when the list field is null.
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
            if (CompsList != null)
                return CompsList.Find(delegate(Component item) { return item.Number == iNr; });
            else
                return null; 
        }

        public static List<Component> FindAll(CompType iCompType)
        {
            if (CompsList != null)
                return CompsList.FindAll(delegate(Component item) { return item.Type == iCompType; });
            else
                return null;
        }
    }
}
