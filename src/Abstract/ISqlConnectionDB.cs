/*
 * Abstraction over a SQL connection with open, close, commit and rollback, plus query methods that
 * take an optional parameter list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Model.Abstract
{
    public interface ISqlConnectionDB
    {
        /// <summary>
        /// Rows go to the read callback as an IDataReader rather than being returned.
        /// </summary>
        void query(string sql, Action<IDataReader> read, List<IDataParameter> parameters = null);
        int nonQuery(string sql, List<IDataParameter> parameters = null);
        int nonQueryScalar(string sql, List<IDataParameter> parameters = null);
        bool commit();
        bool rollback();
        void close();
        void open();
    }
}
