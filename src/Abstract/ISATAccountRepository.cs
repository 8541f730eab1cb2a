/*
 * Read-only contract returning all SATAccount entries, with no filter argument.
 */
using Model.Entities;
using System.Collections.Generic;

namespace Model.Abstract
{
    public interface ISATAccountRepository
    {
        IEnumerable<SATAccount> getAccounts();
    }
}
