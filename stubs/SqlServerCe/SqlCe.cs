// Plain stand-in for the compact database client (not the real System.Data.SqlServerCe), written
// from the add-in's callers: a connection, a command with parameters, a data adapter that fills a
// DataSet and the client's exception. It hands every call on to Microsoft.Data.Sqlite, opening the
// file named by the connection string's Data Source (a stand-in file is SQLite and not encrypted,
// so a Password is not applied).
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : IDisposable
    {
        static SqlCeConnection()
        {
            SQLitePCL.raw.SetProvider(new SQLitePCL.SQLite3Provider_e_sqlite3());
        }

        /// <summary>
        /// The file must exist: a missing database is an error, as with the compact client.
        /// </summary>
        public SqlCeConnection(string connectionString)
        {
            DbConnectionStringBuilder given = new DbConnectionStringBuilder { ConnectionString = connectionString };
            object dataSource;
            given.TryGetValue("Data Source", out dataSource);
            SqliteConnectionStringBuilder sqlite = new SqliteConnectionStringBuilder { DataSource = (string)dataSource ?? "", Mode = SqliteOpenMode.ReadWrite };
            Connection = new SqliteConnection(sqlite.ToString());
        }

        internal SqliteConnection Connection { get; private set; }

        public void Close()
        {
            Connection.Close();
        }

        public void Dispose()
        {
            Connection.Dispose();
        }
    }

    public sealed class SqlCeCommand : IDisposable
    {
        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            Connection = connection;
            Command = connection.Connection.CreateCommand();
            Command.CommandText = commandText;
            Parameters = new SqlCeParameterCollection(Command.Parameters);
        }

        public SqlCeConnection Connection { get; private set; }

        public SqlCeParameterCollection Parameters { get; private set; }

        internal SqliteCommand Command { get; private set; }

        public void Dispose()
        {
            Command.Dispose();
        }
    }

    public sealed class SqlCeParameterCollection
    {
        private readonly SqliteParameterCollection m_parameters;

        internal SqlCeParameterCollection(SqliteParameterCollection parameters)
        {
            m_parameters = parameters;
        }

        public void AddWithValue(string parameterName, object value)
        {
            m_parameters.AddWithValue(parameterName, value ?? DBNull.Value);
        }
    }

    public sealed class SqlCeDataAdapter
    {
        private readonly SqlCeCommand m_selectCommand;

        public SqlCeDataAdapter(SqlCeCommand selectCommand)
        {
            m_selectCommand = selectCommand;
        }

        /// <summary>
        /// Runs the select command into a new table of that name and returns its row count; a
        /// closed connection is opened for the query and closed again, as DbDataAdapter does.
        /// </summary>
        public int Fill(DataSet dataSet, string srcTable)
        {
            SqliteConnection connection = m_selectCommand.Connection.Connection;
            bool opened = connection.State != ConnectionState.Open;
            try
            {
                if (opened)
                    connection.Open();
                DataTable table = new DataTable(srcTable);
                using (SqliteDataReader reader = m_selectCommand.Command.ExecuteReader())
                    table.Load(reader);
                dataSet.Tables.Add(table);
                return table.Rows.Count;
            }
            catch (SqliteException error)
            {
                throw new SqlCeException(error);
            }
            finally
            {
                if (opened)
                    connection.Close();
            }
        }
    }

    public sealed class SqlCeException : DbException
    {
        internal SqlCeException(SqliteException inner) : base(inner.Message, inner)
        {
        }
    }
}
