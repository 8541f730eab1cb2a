/*
 * Read-only contract returning every PeriodoMonth entry through one getAll call.
 */
using Model.Entities;
using System.Collections.Generic;

namespace Model.Abstract
{
    public interface IPeriodoMonthRepository
    {
        IEnumerable<PeriodoMonth> getAll();
    }
}
