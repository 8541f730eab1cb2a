/*
 * A plain data carrier with only settable properties and no behaviour; the tests compare its
 * fields after a database round trip.
 */
using System;

namespace Model.Entities
{
    /// <summary>
    /// An electronic invoice as stored per period in CfdisPorPeriodo.
    /// </summary>
    public class Cfdi
    {
        public String UUID { get; set; }
        public String RfcReceptor { get; set; }
        public String RfcEmisor { get; set; }
        public DateTime Fecha { get; set; }
        /// <summary>
        /// Total and Iva are single floats, and the tests expect a value such as 250.5 to come back
        /// exactly.
        /// </summary>
        public float Total { get; set; }
        public String ContentXml { get; set; }
        public String Folio { get; set; }
        public String LugarExpedicion { get; set; }
        public String FechaCertificacion { get; set; }
        public String FechaExpedicion { get; set; }
        public String TipoComprobante { get; set; }
        public String Descripcion { get; set; }
        public String NombreEmisor { get; set; }
        public String NombreReceptor { get; set; }
        public float Iva { get; set; }
    }
}
