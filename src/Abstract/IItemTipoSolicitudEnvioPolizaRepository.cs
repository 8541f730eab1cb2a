/*
 * Read-only contract returning every ItemTipoSolicitudEnvioPoliza entry through one getAll call.
 */
using Model.Entities;
using System.Collections.Generic;

namespace Model.Abstract
{
    public interface IItemTipoSolicitudEnvioPolizaRepository
    {
        IEnumerable<ItemTipoSolicitudEnvioPoliza> getAll();
    }
}
