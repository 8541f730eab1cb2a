/*
 * Contract returning the QBReceivePayment records for the date range given by from and to.
 */
using Model.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Model.Abstract
{
    public interface IQBReceivePaymentRepository
    {
        IEnumerable<QBReceivePayment> getBy(DateTime from, DateTime to);
    }
}
