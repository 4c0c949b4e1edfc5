/*
 * Base for Variable, holding a variable name, a location string and a multi flag.
 */
using System;

namespace PrileNix.Model.TenderXml
{
    [Serializable]
    public class BaseInfo
    {
        public string VariableName { get; set; }
        public string Location { get; set; }

        public bool IsMulti { get; set; }
    }
}
