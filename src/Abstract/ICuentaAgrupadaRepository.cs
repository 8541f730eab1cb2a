/*
 * Contract for CuentaAgrupada records per RFC: listing, child lookup by parent list ID, saving,
 * removing and desagrupar.
 */
using Model.Entities;
using System.Collections.Generic;

namespace Model.Abstract
{
    public interface ICuentaAgrupadaRepository
    {
        IEnumerable<CuentaAgrupada> getCuentas(string rfc);
        IEnumerable<CuentaAgrupada> getCuentasHijas(string rfc, string listId);
        bool desagrupar(CuentaAgrupada cuentaAgrupada);
        bool remove(CuentaAgrupada cuentaAgrupada);
        bool save(CuentaAgrupada cuentaAgrupada);
        /// <summary>
        /// Takes the RFC as object, unlike the string RFC of getCuentas.
        /// </summary>
        CuentaAgrupada getCuentaBy(object rfc, string listId);
    }
}
