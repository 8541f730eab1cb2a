/*
 * Contract to fetch a ClientesVendor by list ID and RFC, and update it.
 */
using Model.Entities;

namespace Model.Abstract
{
    public interface IClientesVendorRepository
    {
        ClientesVendor getBy(string listId, string rfc);
        bool update(ClientesVendor clienteVendor);
    }
}
