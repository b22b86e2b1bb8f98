// Stand-in for the SQL Server Compact ADO.NET provider (System.Data.SqlServerCe), which is not
// available here. It offers only the members this project calls and hands the work on to SQLite
// through Mono.Data.Sqlite: the file named by "Data Source" (e.g. PropertyData.sdf) is opened as a
// SQLite database file, and "@@IDENTITY" becomes SQLite's last_insert_rowid().

using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection
    {
        internal readonly SqliteConnection Inner;

        public SqlCeConnection(string connectionString)
        {
            Inner = new SqliteConnection(ToSqliteConnectionString(connectionString));
        }

        public void Open()
        {
            Inner.Open();
        }

        public void Close()
        {
            Inner.Close();
        }

        private static string ToSqliteConnectionString(string connectionString)
        {
            DbConnectionStringBuilder given = new DbConnectionStringBuilder();
            given.ConnectionString = connectionString;

            object source;
            if (!given.TryGetValue("Data Source", out source) || string.IsNullOrEmpty(source as string))
            {
                throw new ArgumentException("The connection string has no Data Source.");
            }

            // Windows paths built with backslashes still name the same file on other systems.
            string path = (string)source;
            if (Path.DirectorySeparatorChar != '\\')
            {
                path = path.Replace('\\', Path.DirectorySeparatorChar);
            }

            // Like SQL CE, opening a database file that does not exist is an error.
            SqliteConnectionStringBuilder sqlite = new SqliteConnectionStringBuilder();
            sqlite.DataSource = path;
            sqlite.FailIfMissing = true;
            return sqlite.ConnectionString;
        }
    }

    public sealed class SqlCeCommand
    {
        internal readonly SqliteCommand Inner;
        private readonly SqlCeParameterCollection parameters;

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            Inner = new SqliteCommand(ToSqliteText(commandText), connection.Inner);
            parameters = new SqlCeParameterCollection(Inner.Parameters);
        }

        public SqlCeParameterCollection Parameters
        {
            get { return parameters; }
        }

        public int ExecuteNonQuery()
        {
            return Inner.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            return Inner.ExecuteScalar();
        }

        private static string ToSqliteText(string commandText)
        {
            return Regex.Replace(commandText, @"@@IDENTITY\b", "last_insert_rowid()", RegexOptions.IgnoreCase);
        }
    }

    public sealed class SqlCeParameter
    {
        internal readonly SqliteParameter Inner;

        public SqlCeParameter(string parameterName, object value)
        {
            Inner = new SqliteParameter(parameterName, value);
        }
    }

    public sealed class SqlCeParameterCollection
    {
        private readonly SqliteParameterCollection inner;

        internal SqlCeParameterCollection(SqliteParameterCollection inner)
        {
            this.inner = inner;
        }

        public void AddRange(SqlCeParameter[] values)
        {
            foreach (SqlCeParameter value in values)
            {
                inner.Add(value.Inner);
            }
        }
    }

    public sealed class SqlCeDataAdapter
    {
        private readonly SqliteDataAdapter inner;

        public SqlCeDataAdapter(string selectCommandText, string selectConnectionString)
            : this(new SqlCeCommand(selectCommandText, new SqlCeConnection(selectConnectionString)))
        {
        }

        public SqlCeDataAdapter(SqlCeCommand selectCommand)
        {
            inner = new SqliteDataAdapter(selectCommand.Inner);
        }

        // Opens the command's connection if it is closed, and closes it again afterwards.
        public int Fill(DataSet dataSet)
        {
            return inner.Fill(dataSet);
        }
    }
}
