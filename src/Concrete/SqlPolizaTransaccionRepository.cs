/*
 * Keeps one payment-method record per transaction id and RFC in the polizatransaccion table, and
 * chooses on its own whether to insert or update it. saveOrUpdate first runs a count through
 * exist, then calls update or save. Both bind the same six parameters from getParameters. The
 * write methods log their errors and return false; exist logs and rethrows, and getBy catches
 * nothing, so its errors reach the caller.
 */
using Model.Abstract;
using Model.Entities;
using Model.Helpers;
using System;
using System.Collections.Generic;
using System.Data;

namespace Model.Concrete
{
    public class SqlPolizaTransaccionRepository : IPolizaTransaccionRepository
    {
        ISqlConnectionDB sqlConnection;
        FactorySqlConnection factoryConnection;
        public SqlPolizaTransaccionRepository(ISqlConnectionDB sqlConnection=null)
        {
            factoryConnection = new FactorySqlConnection();
            if (sqlConnection == null)
            {
                sqlConnection = factoryConnection.getConnection();
            }
            this.sqlConnection = sqlConnection;
        }
        /// <summary>
        /// Returns null when no row matches, and with several rows the last one read wins. There is
        /// no try/catch here, so connection or query errors propagate to the caller instead of
        /// being logged.
        /// </summary>
        public PolizaTransaccion getBy(String txnId,String rfc)
        {
            PolizaTransaccion transaccion = null;
            var query = queryGetTransaccion();
            var parameters = new List<IDataParameter>();
            parameters.Add(factoryConnection.getParameter("@TxnId", txnId));
            parameters.Add(factoryConnection.getParameter("@Rfc", rfc));
            sqlConnection.query(query, (dataReader) =>
            {
                transaccion = new PolizaTransaccion();
                readTransaccion(transaccion, dataReader);
            }, parameters);
            return transaccion;
        }
        /// <summary>
        /// The check and the write are two separate statements. The result is whatever update or
        /// save returned: true when at least one row was written.
        /// </summary>
        public bool saveOrUpdate(PolizaTransaccion transaccion)
        {
            Boolean r = false;
            try
            {
                // exist passes its errors on, so a failed check returns false and inserts nothing.
                if (exist(transaccion))
                {
                    r=update(transaccion);
                }
                else
                {
                    r = save(transaccion);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
            return r;
        }
        private Boolean update(PolizaTransaccion transaccion)
        {
            Boolean r=false;
            try
            {
                var query = queryUpdate();
                var parameters = getParameters(transaccion);

                var rowsAffected = sqlConnection.nonQuery(query, parameters);
                // A WHERE clause matching nothing gives 0 and therefore false. The same
                // at-least-one test is used in save.
                r = rowsAffected >=1;
            } catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
            return r;
        }

        private Boolean save(PolizaTransaccion transaccion)
        {
            Boolean r = false;
            try
            {
                var query = querySave();
                var parameters = getParameters(transaccion);

                var rowsAffected = sqlConnection.nonQuery(query, parameters);
                r = rowsAffected >= 1;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
            return r;
        }
        /// <summary>
        /// Builds the six parameters shared by querySave and queryUpdate. Column taxid is bound
        /// from TxnId and transac from TipoComprobante, which are the same column names
        /// readTransaccion reads back.
        /// </summary>
        private List<IDataParameter> getParameters(PolizaTransaccion transaccion)
        {
            var parameters = new List<IDataParameter>();
            parameters.Add(factoryConnection.getParameter("@taxid", transaccion.TxnId));
            parameters.Add(factoryConnection.getParameter("@transac", transaccion.TipoComprobante));
            parameters.Add(factoryConnection.getParameter("@rfc", transaccion.Rfc));
            parameters.Add(factoryConnection.getParameter("@cheque", transaccion.Cheque));
            parameters.Add(factoryConnection.getParameter("@transferencia", transaccion.Transferencia));
            parameters.Add(factoryConnection.getParameter("@otrometodopago",transaccion.OtroMetodoPago));
            return parameters;
        }
        /// <summary>
        /// Counts rows for the TxnId and Rfc pair. A count of 0 leads saveOrUpdate to insert, and 1
        /// or more leads it to update.
        /// </summary>
        private Boolean exist(PolizaTransaccion transaccion)
        {
            Boolean exist = false;
            try
            {
                var query = queryExist();
                var parameters = new List<IDataParameter>();
                parameters.Add(factoryConnection.getParameter("@TxnId", transaccion.TxnId));
                parameters.Add(factoryConnection.getParameter("@Rfc", transaccion.Rfc));

                sqlConnection.query(query, (dataReader) =>
                {
                    var count = dataReader.parseToInt("Count");
                    exist = count > 0;
                }, parameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                // Rethrowing keeps a failed check from being read as "no row", which would
                // otherwise send saveOrUpdate into save.
                throw;
            }
            return exist;
        }
        /// <summary>
        /// transac is read as an integer and the three payment-method columns as booleans. These
        /// column names must match the ones used in the INSERT.
        /// </summary>
        private void readTransaccion(PolizaTransaccion transaccion,IDataReader dataReader)
        {
            transaccion.TxnId=dataReader.parseToString("taxid");
            transaccion.TipoComprobante = dataReader.parseToInt("transac");
            transaccion.Rfc = dataReader.parseToString("rfc");
            transaccion.Cheque = dataReader.parseToBool("cheque");
            transaccion.Transferencia = dataReader.parseToBool("transferencia");
            transaccion.OtroMetodoPago = dataReader.parseToBool("otrometodopago");
        }

        private String querySave()
        {
            var tableName = "polizatransaccion";
            var query ="INSERT INTO "+tableName+"(taxid,transac,rfc,cheque,transferencia,otrometodopago) VALUES(@taxid,@transac,@rfc,@cheque, @transferencia,@otrometodopago)";
            return query;
        }

        private String queryUpdate()
        {
            var tableName = "polizatransaccion";
            // taxid and rfc select the row and are left unchanged. Only transac and the three
            // payment-method flags are rewritten.
            var query = "UPDATE "+tableName+" SET transac=@transac,cheque=@cheque,transferencia=@transferencia,otrometodopago=@otrometodopago WHERE taxid = @taxid AND rfc=@Rfc";
            return query;
        }
        private String queryGetTransaccion()
        {
            var query = "";
            var tableName = "polizatransaccion";
            query = "SELECT*FROM "+tableName+" WHERE taxId=@TxnId AND rfc=@Rfc";
            return query;
        }
        private String queryExist()
        {
            var query = "";
            var tableName = "polizatransaccion";
            query = "SELECT COUNT(*) AS Count FROM "+tableName+" WHERE taxid=@TxnId AND rfc=@Rfc";
            return query;
        }
    }
}
