/*
 * Read-only contract returning every ItemTipoPoliza entry through one getAll call.
 */
using Model.Entities;
using System.Collections.Generic;

namespace Model.Abstract
{
    public interface IItemTipoPolizaRepository
    {
        IEnumerable<ItemTipoPoliza> getAll();
    }
}
