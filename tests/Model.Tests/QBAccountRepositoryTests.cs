/*
 * Fills the cuentas table with three accounts for one company and one account for another. It then
 * checks the listing, the lookup by company and listId, and which account is found as the special
 * one.
 */
using Model.Concrete;
using Model.Entities;
using System;
using System.Linq;
using Xunit;

namespace Model.Tests
{
    public class QBAccountRepositoryTests
    {
        [Fact]
        public void ReadsLedgerAccountsOfOneCompany()
        {
            Sql.run("DELETE FROM cuentas WHERE rfc IN (@p0, @p1)", "QBA010101AAA", "QBB010101BBB");
            var insert = "INSERT INTO cuentas (account, nombre, listid, rfc, specialAccount, fecha) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)";
            // Rows go in out of name order, so the listing check proves the sort. Insertion order
            // is Bancos, Utilidad cambiaria, Caja, and order by account or fecha would put Caja
            // first. Only order by nombre gives Bancos, Caja, Utilidad cambiaria.
            Sql.run(insert, "102", "Bancos", "acc-2", "QBA010101AAA", null, new DateTime(2031, 1, 2));
            Sql.run(insert, "701", "Utilidad cambiaria", "acc-3", "QBA010101AAA", "satExchangeGainLoss", new DateTime(2031, 1, 3));
            Sql.run(insert, "101", "Caja", "acc-1", "QBA010101AAA", null, new DateTime(2031, 1, 1));
            Sql.run(insert, "100", "Almacen", "acc-9", "QBB010101BBB", null, new DateTime(2031, 1, 9));
            var repository = new SqlQBAccountRepository();

            Assert.Equal(new[] { "Bancos", "Caja", "Utilidad cambiaria" }, repository.getAccounts("QBA010101AAA").Select(c => c.Nombre));

            var cuenta = repository.getAccountBy(new CuentaAgrupada { Rfc = "QBA010101AAA", ListId = "acc-1" });
            Assert.Equal("101", cuenta.AccountQB);
            Assert.Equal(new DateTime(2031, 1, 1), cuenta.Fecha);
            Assert.Null(cuenta.Padre);
            // acc-1 exists only under the first company, so the lookup must match both rfc and
            // listId.
            Assert.Null(repository.getAccountBy(new CuentaAgrupada { Rfc = "QBB010101BBB", ListId = "acc-1" }));

            Assert.Equal("acc-3", repository.getEspecialAccount("QBA010101AAA").ListId);
            Assert.Null(repository.getEspecialAccount("QBB010101BBB"));
        }
    }
}
