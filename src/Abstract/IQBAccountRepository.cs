/*
 * Contract listing the QBAccount entries for an RFC and resolving the QBAccount for a
 * CuentaAgrupada.
 */
using Model.Entities;
using System.Collections.Generic;

namespace Model.Abstract
{
    public interface IQBAccountRepository
    {
        IEnumerable<QBAccount> getAccounts(string rfc);
        QBAccount getAccountBy(CuentaAgrupada cuentaAgrupada);
    }
}
