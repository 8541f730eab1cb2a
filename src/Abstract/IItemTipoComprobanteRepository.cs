/*
 * Read-only contract returning every ItemTipoComprobante entry through one getAll call.
 */
using Model.Entities;
using System.Collections.Generic;

namespace Model.Abstract
{
    public interface IItemTipoComprobanteRepository
    {
        IEnumerable<ItemTipoComprobante> getAll();
    }
}
