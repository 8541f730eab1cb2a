/*
 * Reads chart-of-accounts entries from the cuentas table, each query filtered by RFC: all accounts
 * ordered by name, one account by list id, or the one whose specialAccount column holds a fixed
 * marker. Each method binds its parameters through the factory and maps rows into QBAccount
 * objects through readCuenta. None of the methods catch exceptions, so database errors reach the
 * caller.
 */
using Model.Abstract;
using Model.Entities;
using Model.Helpers;
using System;
using System.Collections.Generic;
using System.Data;

namespace Model.Concrete
{
    public class SqlQBAccountRepository : IQBAccountRepository
    {
        ISqlConnectionDB sqlConnection;
        FactorySqlConnection factoryConnection;
        /// <summary>
        /// A null argument makes the factory supply the connection, and that factory is kept for
        /// building parameters.
        /// </summary>
        public SqlQBAccountRepository(ISqlConnectionDB sqlConnection=null)
        {
            factoryConnection = new FactorySqlConnection();
            if (sqlConnection == null)
            {
                sqlConnection = factoryConnection.getConnection();
            }
            this.sqlConnection = sqlConnection;
        }
        /// <summary>
        /// Returns an empty list when the RFC has no accounts. Rows arrive sorted by nombre
        /// ascending because of the ORDER BY, and the list keeps that order.
        /// </summary>
        public IEnumerable<QBAccount> getAccounts(String rfc)
        {
            var query = queryGetAll();

            List<QBAccount> acounts = new List<QBAccount>();
            var parameters = new List<IDataParameter>();
            parameters.Add(factoryConnection.getParameter("@rfc", rfc));
            sqlConnection.query(query, (dataReader) =>
            {
                var cuenta = new QBAccount();
                readCuenta(cuenta, dataReader);
                acounts.Add(cuenta);
            }, parameters);
            return acounts;
        }
        /// <summary>
        /// Uses only the Rfc and ListId of the grouped account. Returns null when nothing matches,
        /// and with several matching rows the last one read is kept.
        /// </summary>
        public QBAccount getAccountBy(CuentaAgrupada cuentaAgrupada)
        {
            QBAccount cuenta = null;
            var query = queryGetBy();
            var parameters = new List<IDataParameter>();
            parameters.Add(factoryConnection.getParameter("@rfc",cuentaAgrupada.Rfc));
            parameters.Add(factoryConnection.getParameter("@listId",cuentaAgrupada.ListId));

            sqlConnection.query(query, (dataReader) =>
            {
                cuenta = new QBAccount();
                readCuenta(cuenta, dataReader);
               
            }, parameters);
            return cuenta;
        }
        /// <summary>
        /// Looks up the account whose specialAccount column equals the fixed value
        /// "satExchangeGainLoss" for this RFC. Returns null if no such row exists, and the last row
        /// read if there are several.
        /// </summary>
        public QBAccount getEspecialAccount(String rfc)
        {

            
                var query = queryGetEspecialAccount();
                QBAccount account = null;
                var parameters = new List<IDataParameter>();
                parameters.Add(factoryConnection.getParameter("@rfc", rfc));
                parameters.Add(factoryConnection.getParameter("@specialAccount", "satExchangeGainLoss"));

                sqlConnection.query(query, (dataReader) =>
                {
                    account = new QBAccount();
                    readCuenta(account, dataReader);
                }, parameters);
            return account;
        }


        /// <summary>
        /// Fills all thirteen properties by column name. fecha is parsed as a date and the other
        /// twelve, including nivel, stay strings.
        /// </summary>
        private void readCuenta(QBAccount cuenta,IDataReader dataReader)
        {
            cuenta.AccountQB = dataReader.parseToString("account");
            cuenta.Nombre = dataReader.parseToString("nombre");
            cuenta.ListId = dataReader.parseToString("listid");
            cuenta.Descripcion = dataReader.parseToString("descripcion");
            cuenta.Nivel = dataReader.parseToString("nivel");
            cuenta.Fecha = dataReader.parseToDate("fecha");
            cuenta.Naturaleza = dataReader.parseToString("naturaleza");
            cuenta.CtaBanco = dataReader.parseToString("ctaBanco");
            cuenta.Banco = dataReader.parseToString("banco");
            cuenta.Tipo = dataReader.parseToString("tipo");
            cuenta.SpecialAccount = dataReader.parseToString("specialAccount");
            cuenta.Rfc = dataReader.parseToString("rfc");
            cuenta.Padre = dataReader.parseToString("padre");
        }
        private String queryGetAll()
        {
            // The ORDER BY on nombre sets the order of the list that getAccounts returns.
            var query ="SELECT * FROM cuentas WHERE rfc=@rfc ORDER BY nombre ASC";
            return query;
        }
        private String queryGetBy()
        {
            var query = "SELECT * FROM cuentas WHERE listid = @listid AND rfc=@rfc";
            return query;
        }
        private String queryGetEspecialAccount()
        {
            var query = "SELECT * FROM cuentas WHERE specialAccount = @specialAccount AND rfc=@rfc ";
            return query;
        }
    }
}
