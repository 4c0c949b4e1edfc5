/*
 * Groups the Sheet entries of one pack and envelope; ColNames starts as an empty list.
 */
using System;
using System.Collections.Generic;

namespace PrileNix.Model
{
    [Serializable]
    public class OpenSheetItem
    {
        public int Pack { get; set; }

        public int Envelope { get; set; }

        public List<Sheet> ColNames { get; set; } = new List<Sheet>();


    }

}
