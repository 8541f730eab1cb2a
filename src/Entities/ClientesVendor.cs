using System;

namespace Model.Entities
{
    /// <summary>
    /// Bank details of a customer or vendor, keyed by listId and rfc.
    /// </summary>
    public class ClientesVendor
    {
        public String ListId { get; set; }
        public String Rfc { get; set; }
        public String Banco { get; set; }
        public String Cuenta { get; set; }
    }
}
