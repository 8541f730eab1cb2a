/*
 * Checks that an update changes the bank details of an existing customer or vendor row matched by
 * listId and rfc, and that neither update nor lookup produces a row that isn't there.
 */
using Model.Concrete;
using Model.Entities;
using Xunit;

namespace Model.Tests
{
    public class ClientesVendorRepositoryTests
    {
        [Fact]
        public void UpdatesBankDetailsOfExistingCustomerOrVendor()
        {
            Sql.run("DELETE FROM clientesvendors WHERE rfc=@p0", "CVE010101AAA");
            Sql.run("INSERT INTO clientesvendors (listId, rfc, banco, cuenta) VALUES (@p0, @p1, @p2, @p3)", "cv-1", "CVE010101AAA", "Banco Viejo", "111");
            var repository = new SqlClientesVendorRepository();

            Assert.True(repository.update(new ClientesVendor { ListId = "cv-1", Rfc = "CVE010101AAA", Banco = "Banco Nuevo", Cuenta = "222" }));
            var clienteVendor = repository.getBy("cv-1", "CVE010101AAA");
            Assert.Equal("Banco Nuevo", clienteVendor.Banco);
            Assert.Equal("222", clienteVendor.Cuenta);

            // No row has listId cv-missing, so update is expected to report false and getBy to
            // return null.
            Assert.False(repository.update(new ClientesVendor { ListId = "cv-missing", Rfc = "CVE010101AAA", Banco = "X", Cuenta = "1" }));
            Assert.Null(repository.getBy("cv-missing", "CVE010101AAA"));
        }
    }
}
