using System;

namespace PrileNix.Dal
{
    /// <summary>
    /// Names the SQLite column that a property is stored in.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class SqliteColumn : Attribute
    {
        public string Name { get; }

        public SqliteColumn(string name)
        {
            Name = name;
        }
    }
}
