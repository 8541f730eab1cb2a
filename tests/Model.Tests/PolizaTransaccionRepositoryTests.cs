/*
 * Checks that saving the same transaction and company twice leaves a single row, with every field
 * taken from the second call.
 */
using Model.Concrete;
using Model.Entities;
using Xunit;

namespace Model.Tests
{
    public class PolizaTransaccionRepositoryTests
    {
        [Fact]
        public void SaveOrUpdateKeepsOneRowPerTransaction()
        {
            Sql.run("DELETE FROM polizatransaccion WHERE rfc=@p0", "PTR010101AAA");
            var repository = new SqlPolizaTransaccionRepository();

            Assert.True(repository.saveOrUpdate(new PolizaTransaccion { TxnId = "txn-p1", Rfc = "PTR010101AAA", TipoComprobante = 1, Cheque = true }));
            // Cheque is left at its default false here, so reading true afterwards would mean the
            // first row survived.
            Assert.True(repository.saveOrUpdate(new PolizaTransaccion { TxnId = "txn-p1", Rfc = "PTR010101AAA", TipoComprobante = 2, Transferencia = true, OtroMetodoPago = true }));

            var transaccion = repository.getBy("txn-p1", "PTR010101AAA");
            Assert.Equal("txn-p1", transaccion.TxnId);
            Assert.Equal(2, transaccion.TipoComprobante);
            Assert.False(transaccion.Cheque);
            Assert.True(transaccion.Transferencia);
            Assert.True(transaccion.OtroMetodoPago);
            // Sql.run returns the COUNT(*) value, which must be 1 after the two saves.
            Assert.Equal(1, Sql.run("SELECT COUNT(*) FROM polizatransaccion WHERE rfc=@p0", "PTR010101AAA"));

            Assert.Null(repository.getBy("txn-unknown", "PTR010101AAA"));
        }
    }
}
