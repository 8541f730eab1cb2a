/*
 * Reads and updates the bank and account fields of a clientesvendors row identified by a list id
 * together with an RFC. Both methods bind named parameters through the factory and run them on the
 * injected or factory-made connection. They catch exceptions and write them to the console, so a
 * failure shows up as null or false.
 */
using Model.Abstract;
using Model.Entities;
using Model.Helpers;
using System;
using System.Collections.Generic;
using System.Data;

namespace Model.Concrete
{
    public class SqlClientesVendorRepository : IClientesVendorRepository
    {
        ISqlConnectionDB connectionSql;
        FactorySqlConnection factoryConnection;
        /// <summary>
        /// A null argument makes the factory supply the connection, and that factory is kept for
        /// building parameters.
        /// </summary>
        public SqlClientesVendorRepository(ISqlConnectionDB connectionSql = null)
        {
            factoryConnection = new FactorySqlConnection();
            if (connectionSql == null)
            {
                connectionSql = factoryConnection.getConnection();
            }
            this.connectionSql = connectionSql;
        }
        /// <summary>
        /// Returns null when nothing matches or the query fails. Only Banco and Cuenta are filled,
        /// so the other properties keep their defaults. If several rows match, the last one read
        /// wins.
        /// </summary>
        public ClientesVendor getBy(String listId, String rfc)
        {
            ClientesVendor clienteVendor = null;

            try
            {
                var query = queryGetBy();
                var parameters = new List<IDataParameter>();
                parameters.Add(factoryConnection.getParameter("@ListID", listId));
                parameters.Add(factoryConnection.getParameter("@Rfc", rfc));

                connectionSql.query(query, (dataReader) =>
                {
                    clienteVendor = new ClientesVendor();
                    readClienteVendor(clienteVendor, dataReader);

                }, parameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
            return clienteVendor;
        }
        /// <summary>
        /// Changes only cuenta and banco, while ListId and Rfc select the row. It returns true when
        /// at least one row changed, so a missing row and a failed statement both give false.
        /// </summary>
        public Boolean update(ClientesVendor clienteVendor)
        {
            Boolean r = false;
            try
            {
                var query = queryUpdate();
                var parameters = new List<IDataParameter>();
                parameters.Add(factoryConnection.getParameter("@ListID", clienteVendor.ListId));
                parameters.Add(factoryConnection.getParameter("@Rfc", clienteVendor.Rfc));
                parameters.Add(factoryConnection.getParameter("@Banco", clienteVendor.Banco));
                parameters.Add(factoryConnection.getParameter("@Cuenta", clienteVendor.Cuenta));

                var rowsAffected = connectionSql.nonQuery(query, parameters);
                r = rowsAffected >= 1;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
            return r;
        }
        private void readClienteVendor(ClientesVendor clienteVendor, IDataReader dataReader)
        {
            // These two columns are the only ones mapped, and they are the same pair that update
            // writes.
            clienteVendor.Banco = dataReader.parseToString("banco");
            clienteVendor.Cuenta = dataReader.parseToString("cuenta");
        }
        private String queryUpdate()
        {
            var tableName = "clientesvendors";
            var query = "";
            query += "UPDATE " + tableName + " SET cuenta=@Cuenta, banco=@Banco WHERE listId=@ListID AND rfc=@Rfc";

            return query;
        }
        private String queryGetBy()
        {
            var tableName = "clientesvendors";
            var query = "";
            query += "SELECT*FROM " + tableName + " WHERE listId=@ListID AND rfc=@rfc";
            return query;
        }
    }
}
