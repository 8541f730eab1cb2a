using System;

namespace Model.Entities
{
    /// <summary>
    /// The payment-method flags of one transaction of a company.
    /// </summary>
    public class PolizaTransaccion
    {
        public String TxnId { get; set; }
        public String Rfc { get; set; }
        public int TipoComprobante { get; set; }
        public bool Cheque { get; set; }
        public bool Transferencia { get; set; }
        public bool OtroMetodoPago { get; set; }
    }
}
