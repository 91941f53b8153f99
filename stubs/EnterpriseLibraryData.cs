// Stand-in for Microsoft.Practices.EnterpriseLibrary.Data, which no registry here serves: only the members
// the program calls, handing on to Mono.Data.Sqlite over the app.config connection string of that name.
// Parameters bind by position, as Access does.
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public static class DatabaseFactory
    {
        public static Database CreateDatabase(string name)
        {
            return new Database(ConfigurationManager.ConnectionStrings[name].ConnectionString);
        }
    }

    public class Database
    {
        private readonly string _connectionString;

        public Database(string connectionString)
        {
            _connectionString = connectionString;
        }

        public DbCommand GetSqlStringCommand(string query)
        {
            // Access takes "delete table" without "from"; SQLite does not.
            return new SqliteCommand(Regex.Replace(query, @"^\s*delete\s+(?!from\b)", "delete from ", RegexOptions.IgnoreCase));
        }

        public void AddInParameter(DbCommand command, string name, DbType dbType, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.DbType = dbType;
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }

        public DataSet ExecuteDataSet(DbCommand command)
        {
            using (SqliteConnection connection = Open(command))
            {
                DataSet dataSet = new DataSet();
                new SqliteDataAdapter((SqliteCommand)command).Fill(dataSet);
                return dataSet;
            }
        }

        /// <summary>
        /// commandType is ignored and the text always goes through GetSqlStringCommand as SQL,
        /// unlike Enterprise Library, which applies the given type to the command.
        /// </summary>
        public DataSet ExecuteDataSet(CommandType commandType, string commandText)
        {
            return ExecuteDataSet(GetSqlStringCommand(commandText));
        }

        public int ExecuteNonQuery(DbCommand command)
        {
            using (SqliteConnection connection = Open(command))
                return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Here too commandType is ignored, so the text always runs as SQL.
        /// </summary>
        public int ExecuteNonQuery(CommandType commandType, string commandText)
        {
            return ExecuteNonQuery(GetSqlStringCommand(commandText));
        }

        /// <summary>
        /// As above, commandType is ignored.
        /// </summary>
        public object ExecuteScalar(CommandType commandType, string commandText)
        {
            DbCommand command = GetSqlStringCommand(commandText);
            using (SqliteConnection connection = Open(command))
                return command.ExecuteScalar();
        }

        private SqliteConnection Open(DbCommand command)
        {
            SqliteConnection connection = new SqliteConnection(_connectionString);
            connection.Open();
            command.Connection = connection;
            return connection;
        }
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Common.Configuration
{
}
