/*
 * CRUD contract for Empresa records, plus a lookup by RFC and a separate updateDatosBanco call for
 * bank data.
 */
using Model.Entities;
using System.Collections.Generic;

namespace Model.Abstract
{
    public interface IEmpresaRepository
    {
        IEnumerable<Empresa> getEmpresas();
        bool save(Empresa empresa);
        bool update(Empresa empresa);
        bool delete(Empresa empresa);
        bool updateDatosBanco(Empresa empresa);
        Empresa getEmpresaBy(string rfc);
    }
}
