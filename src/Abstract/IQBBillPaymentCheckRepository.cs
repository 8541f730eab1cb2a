/*
 * Contract returning the QBBillPaymentCheck records for the date range given by from and to.
 */
using Model.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Model.Abstract
{
    public interface IQBBillPaymentCheckRepository
    {
        IEnumerable<QBBillPaymentCheck> getBy(DateTime from, DateTime to);
    }
}
