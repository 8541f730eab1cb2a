/*
 * Wraps one MySqlConnection so that every read, write or scalar statement is built by
 * createCommand, which opens the connection when needed and attaches the current transaction if
 * there is one. The transaction field is the only state shared between calls: open() sets it, and
 * endTransaction and close() clear it. So the order open, statements, commit or rollback, then
 * close decides whether writes are grouped. Statement failures reach the caller, while a failed
 * commit or rollback only prints the exception and returns false.
 */
using Model.Abstract;
using MySqlConnector;
using System;
using System.Collections.Generic;
using System.Data;

namespace Model.Concrete
{
    /// <summary>
    /// ISqlConnectionDB on MariaDB. open() begins a transaction that commit() or rollback() ends;
    /// a connection that was never opened opens on first use and commits each statement at once.
    /// </summary>
    public class SqlConnectionDB : ISqlConnectionDB
    {
        MySqlConnection connection;
        /// <summary>
        /// Null whenever no transaction is open, and commands made then run in autocommit.
        /// </summary>
        MySqlTransaction transaction;
        public SqlConnectionDB(String connectionString)
        {
            connection = new MySqlConnection(connectionString);
        }
        public void query(String sql, Action<IDataReader> read, List<IDataParameter> parameters = null)
        {
            using (var command = createCommand(sql, parameters))
            using (var dataReader = command.ExecuteReader())
            {
                while (dataReader.Read())
                {
                    // The callback must read the current row right away, because the reader is
                    // disposed when the loop ends.
                    read(dataReader);
                }
            }
        }
        public int nonQuery(String sql, List<IDataParameter> parameters = null)
        {
            using (var command = createCommand(sql, parameters))
            {
                return command.ExecuteNonQuery();
            }
        }
        public int nonQueryScalar(String sql, List<IDataParameter> parameters = null)
        {
            using (var command = createCommand(sql, parameters))
            {
                // ExecuteScalar yields null for a statement with no result set, such as DELETE,
                // and Convert.ToInt32 turns that into 0, while a COUNT(*) gives its count.
                return Convert.ToInt32(command.ExecuteScalar());
            }
        }
        public bool commit()
        {
            return endTransaction(true);
        }
        public bool rollback()
        {
            return endTransaction(false);
        }
        public void close()
        {
            // Dropping the reference means that a later command on this object runs without a
            // transaction once the connection reopens.
            transaction = null;
            connection.Close();
        }
        public void open()
        {
            openIfClosed();
            transaction = connection.BeginTransaction();
        }
        private MySqlCommand createCommand(String sql, List<IDataParameter> parameters)
        {
            openIfClosed();
            var command = new MySqlCommand(sql, connection, transaction);
            if (parameters != null)
            {
                foreach (var parameter in parameters)
                {
                    command.Parameters.Add(parameter);
                }
            }
            return command;
        }
        /// <summary>
        /// Commits or rolls back the transaction that open() began; false when that fails or when
        /// none was begun.
        /// </summary>
        private Boolean endTransaction(Boolean keep)
        {
            Boolean r = false;
            try
            {
                if (keep)
                {
                    transaction.Commit();
                }
                else
                {
                    transaction.Rollback();
                }
                // After a success the field is null, so a repeated commit or rollback throws
                // inside the try and yields false.
                transaction = null;
                r = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
            return r;
        }
        private void openIfClosed()
        {
            if (connection.State != ConnectionState.Open)
            {
                connection.Open();
            }
        }
    }
}
