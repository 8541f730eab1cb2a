/*
 * Read-only contract returning every PeriodoYear entry through one getAll call.
 */
using Model.Entities;
using System.Collections.Generic;

namespace Model.Abstract
{
    public interface IPeriodoYearRepository
    {
        IEnumerable<PeriodoYear> getAll();
    }
}
