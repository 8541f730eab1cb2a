/*
 * Contract returning the QBCheck records for the date range given by from and to.
 */
using Model.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Model.Abstract
{
    public interface IQBCheckRepository
    {
        IEnumerable<QBCheck> getBy(DateTime from, DateTime to);
    }
}
