/*
 * Each call opens its own SQLite connection, runs one command with the given arguments bound in
 * order, and disposes both before returning, so no connection or reader outlives a call. Query
 * maps rows onto new objects by reflection, and Scalar and QueryFirst turn an empty result into
 * null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using Mono.Data.Sqlite;
using PrintControl.Common;

namespace PrintControl.Business
{
    /// <summary>
    /// Runs parameterised SQL ('?' placeholders, values in order) on the print control database,
    /// a SQLite file named by the appSetting "DatabasePath" ("~/" the site's folder) or set here. A
    /// missing file is created from the schema.sql beside it.
    /// </summary>
    public static class DbHelper
    {
        /// <summary>
        /// The path is read from configuration on first use and then cached. The setter replaces it
        /// for all later connections.
        /// </summary>
        private static string databasePath;

        public static string DatabasePath
        {
            get
            {
                if (databasePath == null)
                {
                    databasePath = Helper.ConfigFileInfo.GetAppSettingPath("DatabasePath");
                }
                return databasePath;
            }
            set { databasePath = value; }
        }

        private static SqliteConnection Open()
        {
            string path = DatabasePath;
            // Existence is checked before Open because opening creates an empty file. The schema
            // then runs once, on that first connection.
            bool create = !File.Exists(path);
            SqliteConnection connection = new SqliteConnection("Data Source=" + path + ";Version=3;Default Timeout=10");
            connection.Open();
            if (create)
            {
                // schema.sql is read from the database file's own folder, e.g. App_Data/print.db
                // uses App_Data/schema.sql.
                using (SqliteCommand command = new SqliteCommand(File.ReadAllText(Path.Combine(Path.GetDirectoryName(path), "schema.sql")), connection))
                {
                    command.ExecuteNonQuery();
                }
            }
            return connection;
        }

        private static T Run<T>(string sql, object[] args, Func<SqliteCommand, T> run)
        {
            using (SqliteConnection connection = Open())
            using (SqliteCommand command = new SqliteCommand(sql, connection))
            {
                foreach (object arg in args)
                {
                    // The parameters are unnamed, so they bind to the '?' placeholders by
                    // position. A null argument is sent as SQL NULL.
                    command.Parameters.Add(new SqliteParameter { Value = arg ?? DBNull.Value });
                }
                // run executes while the connection is still open, so any results must be read
                // inside it, as Query does.
                return run(command);
            }
        }

        public static int Execute(string sql, params object[] args)
        {
            return Run(sql, args, c => c.ExecuteNonQuery());
        }

        public static object Scalar(string sql, params object[] args)
        {
            object value = Run(sql, args, c => c.ExecuteScalar());
            // A NULL column value comes back as null, and so does a query with no rows, which
            // ExecuteScalar already reports as null.
            return value == DBNull.Value ? null : value;
        }

        /// <summary>
        /// Each row becomes a T whose properties take the values of the columns of the same name.
        /// </summary>
        public static List<T> Query<T>(string sql, params object[] args) where T : new()
        {
            return Run(sql, args, c =>
            {
                List<T> rows = new List<T>();
                using (IDataReader reader = c.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        T row = new T();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            // Column names match properties case-insensitively. A column with no
                            // matching public property, or a NULL value, leaves the property at
                            // its default.
                            PropertyInfo property = typeof(T).GetProperty(reader.GetName(i), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                            if (property != null && !reader.IsDBNull(i))
                            {
                                // Convert.ChangeType bridges SQLite's storage types, e.g. an
                                // INTEGER read as Int64 into an int property.
                                property.SetValue(row, Convert.ChangeType(reader.GetValue(i), property.PropertyType));
                            }
                        }
                        rows.Add(row);
                    }
                }
                return rows;
            });
        }

        public static T QueryFirst<T>(string sql, params object[] args) where T : class, new()
        {
            List<T> rows = Query<T>(sql, args);
            // Every matching row is read and the first is returned, or null when there is none.
            return rows.Count == 0 ? null : rows[0];
        }
    }
}
