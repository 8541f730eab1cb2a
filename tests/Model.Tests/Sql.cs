using Model.Helpers;
using System;
using System.Collections.Generic;
using System.Data;

namespace Model.Tests
{
    /// <summary>
    /// Runs the tests' own SQL (clean-up and rows that nothing in the project writes) through a
    /// connection from the factory.
    /// </summary>
    static class Sql
    {
        public static void run(String sql, params object[] values)
        {
            var factory = new FactorySqlConnection();
            var parameters = new List<IDataParameter>();
            for (var i = 0; i < values.Length; i++)
            {
                parameters.Add(factory.getParameter("@p" + i, values[i]));
            }
            factory.getConnection().nonQuery(sql, parameters);
        }
    }
}
