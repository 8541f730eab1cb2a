using System;

namespace Model.Entities
{
    /// <summary>
    /// A ledger account of a company, as stored in the cuentas table.
    /// </summary>
    public class QBAccount
    {
        public String AccountQB { get; set; }
        public String Nombre { get; set; }
        public String ListId { get; set; }
        public String Descripcion { get; set; }
        public String Nivel { get; set; }
        public DateTime Fecha { get; set; }
        public String Naturaleza { get; set; }
        public String CtaBanco { get; set; }
        public String Banco { get; set; }
        public String Tipo { get; set; }
        public String SpecialAccount { get; set; }
        public String Rfc { get; set; }
        public String Padre { get; set; }
    }
}
