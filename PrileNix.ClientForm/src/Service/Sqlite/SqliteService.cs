using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using PrileNix.Dal;

namespace PrileNix.Service.Sqlite
{
    /// <summary>
    /// Reads and writes tender.db beside the executable; columns map onto properties through
    /// their SqliteColumn names.
    /// </summary>
    public class SqliteService
    {
        private readonly string connectionString = "Data Source=" + AppDomain.CurrentDomain.BaseDirectory + "tender.db";

        /// <summary>
        /// Writes one row into the model's Table, every SqliteColumn value as a parameter, and
        /// returns the rows written.
        /// </summary>
        public int Insert<T>(T model)
        {
            var columns = Columns(typeof(T));
            string table = typeof(T).GetCustomAttribute<TableAttribute>().Name;
            string sql = $"insert into {table} ({string.Join(",", columns.Select(c => c.Value.Name))}) values ({string.Join(",", columns.Select((c, i) => "@p" + i))})";
            var param = columns.Select((c, i) => new SQLiteParameter("@p" + i, c.Key.GetValue(model))).ToArray();
            return Execute(sql, param);
        }

        /// <summary>
        /// Runs SQL that returns no rows and gives the rows it changed.
        /// </summary>
        public int Execute(string sql, params SQLiteParameter[] param)
        {
            using (var connection = new SQLiteConnection(connectionString))
            using (var command = new SQLiteCommand(sql, connection))
            {
                connection.Open();
                command.Parameters.AddRange(param);
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The first row of the result, or null when there is none.
        /// </summary>
        public T SelectOne<T>(string sql, SQLiteParameter[] param) where T : new()
        {
            return Select<T>(sql, param).FirstOrDefault();
        }

        public List<T> Select<T>(string sql, SQLiteParameter[] param) where T : new()
        {
            var columns = Columns(typeof(T)).ToDictionary(c => c.Value.Name, c => c.Key);
            var result = new List<T>();
            using (var connection = new SQLiteConnection(connectionString))
            using (var command = new SQLiteCommand(sql, connection))
            {
                connection.Open();
                command.Parameters.AddRange(param);
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var row = new T();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            if (columns.TryGetValue(reader.GetName(i), out PropertyInfo property) && !reader.IsDBNull(i))
                            {
                                property.SetValue(row, Convert.ChangeType(reader.GetValue(i), property.PropertyType));
                            }
                        }
                        result.Add(row);
                    }
                }
            }
            return result;
        }

        private static List<KeyValuePair<PropertyInfo, SqliteColumn>> Columns(Type type)
        {
            return type.GetProperties()
                .Select(p => new KeyValuePair<PropertyInfo, SqliteColumn>(p, p.GetCustomAttribute<SqliteColumn>()))
                .Where(c => c.Value != null)
                .ToList();
        }
    }
}
