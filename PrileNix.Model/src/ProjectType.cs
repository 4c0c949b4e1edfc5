/*
 * NewProject is 0 and OpenProject is 1, by declaration order.
 */
using System;

namespace PrileNix.Model
{
    [Serializable]
    public enum ProjectType
    {
        NewProject,
        OpenProject
    }
}
