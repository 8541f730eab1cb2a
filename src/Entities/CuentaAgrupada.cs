using System;

namespace Model.Entities
{
    /// <summary>
    /// A ledger account grouped per company tax id.
    /// </summary>
    public class CuentaAgrupada
    {
        public String Rfc { get; set; }
        public String ListId { get; set; }
    }
}
