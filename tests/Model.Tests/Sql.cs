using Model.Helpers;
using System;
using System.Collections.Generic;
using System.Data;

namespace Model.Tests
{
    /// <summary>
    /// Runs the tests' own SQL (clean-up, rows that nothing in the project writes, counts) through
    /// a connection from the factory, and returns the statement's single value, 0 when it has none.
    /// </summary>
    static class Sql
    {
        public static int run(String sql, params object[] values)
        {
            var factory = new FactorySqlConnection();
            var parameters = new List<IDataParameter>();
            for (var i = 0; i < values.Length; i++)
            {
                parameters.Add(factory.getParameter("@p" + i, values[i]));
            }
            return factory.getConnection().nonQueryScalar(sql, parameters);
        }
    }
}
