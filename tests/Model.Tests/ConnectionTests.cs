/*
 * Checks how a shared connection handles its transaction. A write made after open() disappears on
 * rollback and stays invisible to a separate repository before commit. After commit and close,
 * that write is readable.
 */
using Model.Concrete;
using Model.Entities;
using Model.Helpers;
using System;
using Xunit;

namespace Model.Tests
{
    public class ConnectionTests
    {
        [Fact]
        public void SharedConnectionKeepsWritesOnlyAfterCommit()
        {
            var periodo = new DateTime(2031, 1, 1);
            Sql.run("DELETE FROM CfdisPorPeriodo WHERE Periodo=@p0", periodo);
            var cfdi = new Cfdi { UUID = "connection-1", RfcEmisor = "AAA010101AAA", Total = 10 };
            var connection = new FactorySqlConnection().getConnection();
            connection.open();
            Assert.True(new SqlCfdiRepository(connection).save(cfdi, periodo));
            // Rollback also clears the transaction, so the next open() starts a fresh one on the
            // same object.
            Assert.True(connection.rollback());
            Assert.Null(new SqlCfdiRepository().GetCfdi(cfdi.UUID, periodo));

            connection.open();
            Assert.True(new SqlCfdiRepository(connection).save(cfdi, periodo));
            Assert.Null(new SqlCfdiRepository().GetCfdi(cfdi.UUID, periodo));
            Assert.True(connection.commit());
            connection.close();
            Assert.Equal("AAA010101AAA", new SqlCfdiRepository().GetCfdi(cfdi.UUID, periodo).RfcEmisor);
        }
    }
}
