/*
 * Integration tests against the configured database. Each test first deletes its own rows through
 * Sql.run, then drives the invoice repository through its full lifecycle and its lookup by linked
 * transaction. Together they check that an invoice belongs to one period and that links come from
 * CfdisRelacionados.
 */
using Model.Concrete;
using Model.Entities;
using System;
using System.Linq;
using Xunit;

namespace Model.Tests
{
    public class CfdiRepositoryTests
    {
        static Cfdi cfdi(String uuid, float total)
        {
            // Fecha carries a time of day, so the round trip also checks that hours and minutes
            // survive; Iva is 16% of total, so 100 gives 16.
            return new Cfdi { UUID = uuid, RfcEmisor = "EKU9003173C9", RfcReceptor = "XAXX010101000", Fecha = new DateTime(2031, 2, 5, 10, 30, 0), Total = total, Iva = total * 0.16f, Folio = "F-" + uuid };
        }

        [Fact]
        public void KeepsCfdisPerPeriod()
        {
            var periodo = new DateTime(2031, 2, 1);
            var otroPeriodo = new DateTime(2031, 3, 1);
            Sql.run("DELETE FROM CfdisPorPeriodo WHERE Periodo IN (@p0, @p1)", periodo, otroPeriodo);
            var repository = new SqlCfdiRepository();
            var a = cfdi("cfdi-a", 100);
            var b = cfdi("cfdi-b", 250.5f);
            Assert.True(repository.save(a, periodo));
            Assert.True(repository.save(b, periodo));
            Assert.True(repository.save(cfdi("cfdi-c", 7), otroPeriodo));
            Assert.True(repository.exist(a, periodo));
            // The same UUID is not found under another period, so existence is checked per period.
            Assert.False(repository.exist(a, otroPeriodo));

            // Sorting by UUID fixes the index, so cfdis[1] is cfdi-b whatever order the query
            // returns.
            var cfdis = repository.GetCfdis(periodo).OrderBy(c => c.UUID).ToList();
            Assert.Equal(new[] { "cfdi-a", "cfdi-b" }, cfdis.Select(c => c.UUID));
            Assert.Equal(250.5f, cfdis[1].Total);
            Assert.Equal(new DateTime(2031, 2, 5, 10, 30, 0), cfdis[1].Fecha);
            Assert.Equal("F-cfdi-b", cfdis[1].Folio);

            a.Folio = "F-changed";
            Assert.True(repository.update(a, periodo));
            Assert.Equal("F-changed", repository.GetCfdi("cfdi-a", periodo).Folio);

            Assert.True(repository.delete(b, periodo));
            Assert.False(repository.exist(b, periodo));
            Assert.Single(repository.GetCfdis(periodo));

            // a was already saved in this period, so a second save of the same UUID is expected to
            // fail.
            Assert.False(repository.save(a, periodo));
        }

        [Fact]
        public void ListsCfdisLinkedToTransaction()
        {
            var periodo = new DateTime(2031, 4, 1);
            Sql.run("DELETE FROM CfdisPorPeriodo WHERE Periodo=@p0", periodo);
            Sql.run("DELETE FROM CfdisRelacionados WHERE TxnId IN (@p0, @p1)", "txn-1", "txn-2");
            // Two links for txn-1 and one for txn-2 let the test check that only the requested
            // transaction's invoices come back.
            Sql.run("INSERT INTO CfdisRelacionados (TxnId, UUID) VALUES (@p0, @p1), (@p0, @p2), (@p3, @p4)", "txn-1", "rel-x", "rel-y", "txn-2", "rel-z");
            var repository = new SqlCfdiRepository();
            foreach (var uuid in new[] { "rel-x", "rel-y", "rel-z" })
            {
                Assert.True(repository.save(cfdi(uuid, 1), periodo));
            }

            var cfdis = repository.GetCfdisRelacionados("txn-1");
            Assert.Equal(new[] { "rel-x", "rel-y" }, cfdis.Select(c => c.UUID).OrderBy(u => u));
            Assert.Empty(repository.GetCfdisRelacionados("txn-none"));
        }
    }
}
