/*
 * Stores and reads CFDI records in the CfdisPorPeriodo table, where each row is addressed by the
 * pair of a period date and a UUID, so the same UUID can be held once per period. Each public
 * method takes its SQL text from a private query helper, binds values as named parameters through
 * the factory, and runs the statement on the connection held by the instance. Reads turn each
 * returned row into a Cfdi through readCfdi, and writes report success as a row count above zero.
 * Exceptions are caught and written to the console, so callers get false, a partly or wholly empty
 * list, or null instead of an error.
 */
using Model.Abstract;
using Model.Entities;
using Model.Helpers;
using System;
using System.Collections.Generic;
using System.Data;

namespace Model.Concrete
{
    public class SqlCfdiRepository : ICfdiRepository
    {
        
        ISqlConnectionDB connectionSql;
        FactorySqlConnection factoryConnection;
        /// <summary>
        /// With no argument, the connection comes from the same factory that later builds every
        /// parameter. Passing one in lets a caller supply any other ISqlConnectionDB
        /// implementation.
        /// </summary>
        public SqlCfdiRepository(ISqlConnectionDB connectionSql=null)
        {
            factoryConnection = new FactorySqlConnection();
            if (connectionSql == null)
            {
                connectionSql = factoryConnection.getConnection();
            }
            this.connectionSql = connectionSql;
        }
        /// <summary>
        /// Returns true when the COUNT(*) for this period and UUID is above zero: a count of 0
        /// gives false, and 1 or 2 gives true. A failed query also yields false, so false does not
        /// prove the record is absent.
        /// </summary>
        public Boolean exist(Cfdi cfdi, DateTime periodo)
        {
            Boolean exist = false;
            try
            {
                var query = queryExist();
                var parameters = new List<IDataParameter>();
                parameters.Add(factoryConnection.getParameter("@Periodo", periodo));
                parameters.Add(factoryConnection.getParameter("@UUID", cfdi.UUID));

                // COUNT(*) without GROUP BY returns one row, so this callback sets the flag once.
                // If it is never invoked, the flag stays false.
                connectionSql.query(query, (dataReader) =>
                {
                    var count = dataReader.parseToInt("Count");
                    exist = count > 0;
                }, parameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
            return exist;
        }
        /// <summary>
        /// Returns the records stored under the given period in whatever order the database yields
        /// them, since the query has no ORDER BY. If reading fails partway, the rows added before
        /// the error are still returned.
        /// </summary>
        public IEnumerable<Cfdi> GetCfdis(DateTime periodo)
        {
            var cfdis = new List<Cfdi>();
            try
            {
                var query = queryGetCfdis();
                var parameters = new List<IDataParameter>();
                parameters.Add(factoryConnection.getParameter("@Periodo", periodo));

                // Each row handed to the callback becomes a new Cfdi, so the list grows by one per
                // row read.
                connectionSql.query(query, (dataReader) =>
                {
                    var cfdi = new Cfdi();
                    readCfdi(cfdi, dataReader);
                    cfdis.Add(cfdi);

                }, parameters);

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
            return cfdis;
        }
        /// <summary>
        /// Finds records linked to a transaction id through CfdisRelacionados, matching on UUID
        /// alone. The period takes no part in the match, so a UUID stored under several periods
        /// yields one Cfdi per stored period.
        /// </summary>
        public IEnumerable<Cfdi> GetCfdisRelacionados(String txnId)
        {
            var cfdis = new List<Cfdi>();
            try
            {
                var query = queryGetCfdisRelacionados();
                var parameters = new List<IDataParameter>();
                parameters.Add(factoryConnection.getParameter("@TxnId", txnId));

                connectionSql.query(query, (dataReader) =>
                {
                    var cfdi = new Cfdi();
                    readCfdi(cfdi, dataReader);
                    cfdis.Add(cfdi);

                }, parameters);

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
            return cfdis;
        }

        /// <summary>
        /// Returns null when no row matches or the query fails. If several rows come back, each one
        /// replaces the previous object, so the last row read is returned.
        /// </summary>
        public Cfdi GetCfdi(String uuid,DateTime periodo)
        {
            Cfdi cfdi = null;
            try
            {
                var query = queryGetCfdi();
                var parameters = new List<IDataParameter>();
                parameters.Add(factoryConnection.getParameter("@UUID",uuid));
                parameters.Add(factoryConnection.getParameter("@Periodo", periodo));

                connectionSql.query(query, (dataReader) =>
                {
                    cfdi = new Cfdi();
                    readCfdi(cfdi, dataReader);

                }, parameters);

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
            return cfdi;
        }
        /// <summary>
        /// Inserts one row with all sixteen bound values and returns true when at least one row was
        /// written. If the insert throws, for example on a constraint violation, the error is
        /// logged and false is returned.
        /// </summary>
        public Boolean save(Cfdi cfdi, DateTime periodo)
        {
            Boolean r = false;
            try
            {
                var query = querySave();
                var parameters = getParametersFrom(cfdi, periodo);

                var rowsAffected = connectionSql.nonQuery(query, parameters);
                r = rowsAffected > 0;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
            return r;

        }
        /// <summary>
        /// Rewrites every column of the row matching both period and UUID. It returns false when no
        /// row matches, so a caller cannot tell a missing record from a failed statement.
        /// </summary>
        public Boolean update(Cfdi cfdi, DateTime periodo)
        {
            Boolean r = false;
            try
            {
                var query = queryUpdate();
                var parameters = getParametersFrom(cfdi, periodo);

                var rowsAffected = connectionSql.nonQuery(query, parameters);
                r = rowsAffected > 0;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
            return r;

        }
        /// <summary>
        /// Deletes by period and UUID, binding the period as save does.
        /// </summary>
        public Boolean delete(Cfdi cfdi, DateTime periodo)
        {
            Boolean r = false;
            try
            {
                var query = queryDelete();
                var parameters = new List<IDataParameter>();
                parameters.Add(factoryConnection.getParameter("@Periodo", periodo));
                parameters.Add(factoryConnection.getParameter("@UUID", cfdi.UUID));

                // A count of 0 means no row had this period and UUID pair, and that is reported as
                // false.
                var rowsAffected = connectionSql.nonQuery(query, parameters);
                r = rowsAffected > 0;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
            return r;
        }

        /// <summary>
        /// Copies columns into the given object by name, so every query feeding this method must
        /// return columns with exactly these names. The SELECT * queries and the joined query's
        /// CP.* both return CfdisPorPeriodo columns. Total and Iva go through parseToFloat and
        /// Fecha through parseToDate. FechaCertificacion and FechaExpedicion stay strings.
        /// </summary>
        private void readCfdi(Cfdi cfdi, IDataReader dataReader)
        {
            cfdi.UUID = dataReader.parseToString("UUID");
            cfdi.RfcReceptor = dataReader.parseToString("RfcReceptor");
            cfdi.RfcEmisor = dataReader.parseToString("RfcEmisor");
            cfdi.Fecha = dataReader.parseToDate("Fecha");
            cfdi.Total = dataReader.parseToFloat("Total");
            cfdi.ContentXml = dataReader.parseToString("ContentXml");
            cfdi.Folio = dataReader.parseToString("Folio");
            cfdi.LugarExpedicion = dataReader.parseToString("LugarExpedicion");
            cfdi.FechaCertificacion = dataReader.parseToString("FechaCertificacion");
            cfdi.FechaExpedicion = dataReader.parseToString("FechaExpedicion");
            cfdi.TipoComprobante = dataReader.parseToString("TipoComprobante");
            cfdi.Descripcion = dataReader.parseToString("Descripcion");
            cfdi.NombreEmisor = dataReader.parseToString("NombreEmisor");
            cfdi.NombreReceptor = dataReader.parseToString("NombreReceptor");
            cfdi.Iva = dataReader.parseToFloat("Iva");
        }

        /// <summary>
        /// Builds the sixteen named parameters shared by save and update. Their names match the
        /// placeholders in querySave and queryUpdate, so adding a column means changing this list
        /// and both queries together.
        /// </summary>
        private List<IDataParameter> getParametersFrom(Cfdi cfdi, DateTime periodo)
        {
            var parameters = new List<IDataParameter>();
            parameters.Add(factoryConnection.getParameter("@Periodo", periodo));
            parameters.Add(factoryConnection.getParameter("@UUID", cfdi.UUID));
            parameters.Add(factoryConnection.getParameter("@RfcReceptor", cfdi.RfcReceptor));
            parameters.Add(factoryConnection.getParameter("@RfcEmisor", cfdi.RfcEmisor));
            parameters.Add(factoryConnection.getParameter("@Fecha", cfdi.Fecha));
            parameters.Add(factoryConnection.getParameter("@Total", cfdi.Total));
            parameters.Add(factoryConnection.getParameter("@ContentXml", cfdi.ContentXml));
            parameters.Add(factoryConnection.getParameter("@Folio", cfdi.Folio));
            parameters.Add(factoryConnection.getParameter("@LugarExpedicion", cfdi.LugarExpedicion));
            parameters.Add(factoryConnection.getParameter("@FechaCertificacion", cfdi.FechaCertificacion));
            parameters.Add(factoryConnection.getParameter("@FechaExpedicion", cfdi.FechaExpedicion));
            parameters.Add(factoryConnection.getParameter("@TipoComprobante", cfdi.TipoComprobante));
            parameters.Add(factoryConnection.getParameter("@Descripcion", cfdi.Descripcion));
            parameters.Add(factoryConnection.getParameter("@NombreEmisor", cfdi.NombreEmisor));
            parameters.Add(factoryConnection.getParameter("@NombreReceptor", cfdi.NombreReceptor));
            parameters.Add(factoryConnection.getParameter("@Iva", cfdi.Iva));
            return parameters;
        }

        private String querySave()
        {
            var tableName = "CfdisPorPeriodo";

            var query = "";
            // The column list and the VALUES list hold the same sixteen entries in the same order
            // and must stay aligned.
            query += "INSERT INTO " + tableName + " (Periodo, UUID, RfcReceptor, RfcEmisor, Fecha, Total, ContentXml, Folio, LugarExpedicion, FechaCertificacion, FechaExpedicion, TipoComprobante, Descripcion, NombreEmisor, NombreReceptor, Iva) ";
            query += "VALUES(@Periodo, @UUID, @RfcReceptor, @RfcEmisor, @Fecha, @Total, @ContentXml, @Folio, @LugarExpedicion, @FechaCertificacion, @FechaExpedicion, @TipoComprobante, @Descripcion, @NombreEmisor, @NombreReceptor, @Iva)";
            return query;
        }

        private String queryUpdate()
        {
            var tableName = "CfdisPorPeriodo";
            var query = "";

            // SET covers fourteen columns. Periodo and UUID appear only in the WHERE clause, so an
            // update never moves a record to another period or UUID.
            query += "UPDATE " + tableName + " SET RfcReceptor=@RfcReceptor, RfcEmisor=@RfcEmisor, Fecha=@Fecha, Total=@Total, ContentXml=@ContentXml, Folio=@Folio, LugarExpedicion=@LugarExpedicion, FechaCertificacion=@FechaCertificacion, FechaExpedicion=@FechaExpedicion, TipoComprobante=@TipoComprobante, Descripcion=@Descripcion, NombreEmisor=@NombreEmisor, NombreReceptor=@NombreReceptor, Iva=@Iva ";
            query += "WHERE Periodo=@Periodo AND UUID=@UUID";
            return query;
        }

        private String queryExist()
        {
            var tableName = "CfdisPorPeriodo";

            // COUNT(*) is aliased as Count because exist reads the value by that column name.
            String query = "SELECT COUNT(*) AS Count FROM " + tableName + " WHERE Periodo=@Periodo AND UUID=@UUID";
            return query;
        }

        private String queryGetCfdis()
        {
            var tableName = "CfdisPorPeriodo";
            var query = "SELECT*FROM "+tableName+ " WHERE Periodo=@Periodo";
            return query;
        }
        private String queryGetCfdi()
        {
            var tableName = "CfdisPorPeriodo";
            var query = "SELECT*FROM " + tableName+" WHERE UUID=@UUID AND Periodo=@Periodo";
            return query;
        }
        private String queryGetCfdisRelacionados()
        {
            var tablaCfdisRelacionados = "CfdisRelacionados CR";
            var tableCfdisPorPeriodo = "CfdisPorPeriodo CP";
            var query = "";
            // Selecting CP.* limits the result to CfdisPorPeriodo columns, so readCfdi sees the
            // same shape here as in the single-table reads.
            query += "SELECT CP.* FROM " + tableCfdisPorPeriodo + " LEFT JOIN " + tablaCfdisRelacionados + " ";
            query += "ON CR.UUID = CP.UUID WHERE CR.TxnId=@TxnId"
                ;
            return query;
        }
        private String queryDelete()
        {
            var tableName = "CfdisPorPeriodo";

            var query = "DELETE FROM " + tableName + " WHERE Periodo=@Periodo AND UUID=@UUID";
            return query;
        }
    }
}
