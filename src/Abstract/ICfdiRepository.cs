/*
 * Contract for storing and querying Cfdi records; every operation except the related-transaction
 * lookup is scoped by a DateTime period.
 */
using Model.Entities;
using System;
using System.Collections.Generic;

namespace Model.Abstract
{
    public interface ICfdiRepository
    {
        IEnumerable<Cfdi> GetCfdis(DateTime periodo);
        IEnumerable<Cfdi> GetCfdisRelacionados(string txnId);
        bool save(Cfdi cfid, DateTime periodo);
        bool delete(Cfdi cfid, DateTime periodo);
        bool exist(Cfdi cfdi, DateTime periodo);
        bool update(Cfdi cfdi, DateTime periodo);
    }
}
