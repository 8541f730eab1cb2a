using Model.Abstract;
using Model.Concrete;
using MySqlConnector;
using System;
using System.Data;

namespace Model.Helpers
{
    /// <summary>
    /// Hands out connections and parameters for the configured MariaDB database. The connection
    /// string comes from the MODEL_CONNECTION_STRING environment variable, else from the default
    /// that points at the database on this machine.
    /// </summary>
    public class FactorySqlConnection
    {
        const String connectionStringVariable = "MODEL_CONNECTION_STRING";
        const String defaultConnectionString = "Server=localhost;Database=model;User ID=model;Password=model";

        public ISqlConnectionDB getConnection()
        {
            var connectionString = Environment.GetEnvironmentVariable(connectionStringVariable);
            return new SqlConnectionDB(String.IsNullOrEmpty(connectionString) ? defaultConnectionString : connectionString);
        }
        public IDataParameter getParameter(String name, object value)
        {
            return new MySqlParameter(name, value);
        }
    }
}
