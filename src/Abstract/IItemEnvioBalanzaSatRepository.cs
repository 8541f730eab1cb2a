/*
 * Read-only contract returning every ItemEnvioBalanzaSat entry through one getAll call.
 */
using Model.Entities;
using System.Collections.Generic;

namespace Model.Abstract
{
    public interface IItemEnvioBalanzaSatRepository
    {
        IEnumerable<ItemEnvioBalanzaSat> getAll();
    }
}
