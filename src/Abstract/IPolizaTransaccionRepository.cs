/*
 * Contract to fetch a PolizaTransaccion by txnId and RFC, and saveOrUpdate it.
 */
using Model.Entities;

namespace Model.Abstract
{
    public interface IPolizaTransaccionRepository
    {
        PolizaTransaccion getBy(string txnId, string rfc);
        bool saveOrUpdate(PolizaTransaccion transaccion);
    }
}
