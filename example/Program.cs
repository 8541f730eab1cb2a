/*
 * Runs a round trip of two invoices against the database. One shared connection is opened, so both
 * saves sit in one transaction that is committed and closed. The period is then read back through
 * a repository built without that connection, and each invoice is printed on one line.
 */
using Model.Concrete;
using Model.Entities;
using Model.Helpers;
using System;

namespace Example
{
    /// <summary>
    /// Saves two CFDIs of one period on a shared connection, commits, and lists the period back.
    /// </summary>
    class Program
    {
        static void Main()
        {
            var periodo = new DateTime(2026, 12, 1);
            var connection = new FactorySqlConnection().getConnection();
            connection.open();
            var repository = new SqlCfdiRepository(connection);
            var cfdis = new[]
            {
                new Cfdi { UUID = "EXAMPLE-0001", RfcEmisor = "EKU9003173C9", RfcReceptor = "XAXX010101000", Fecha = new DateTime(2026, 12, 3), Total = 1160, Iva = 160, Folio = "A-1", NombreEmisor = "Papeleria del Centro" },
                new Cfdi { UUID = "EXAMPLE-0002", RfcEmisor = "EKU9003173C9", RfcReceptor = "XAXX010101000", Fecha = new DateTime(2026, 12, 9), Total = 580, Iva = 80, Folio = "A-2", NombreEmisor = "Papeleria del Centro" }
            };
            foreach (var cfdi in cfdis)
            {
                // Removing any earlier copy first lets the example run again, since the tests
                // expect save to return false for a UUID already stored in that period.
                repository.delete(cfdi, periodo);
                Console.WriteLine("save " + cfdi.UUID + ": " + repository.save(cfdi, periodo));
            }
            // Until this commit the saves stay invisible to other connections, and the line prints
            // False if the commit fails.
            Console.WriteLine("commit: " + connection.commit());
            connection.close();

            foreach (var cfdi in new SqlCfdiRepository().GetCfdis(periodo))
            {
                Console.WriteLine(cfdi.UUID + " " + cfdi.Folio + " " + cfdi.Fecha.ToString("yyyy-MM-dd") + " " + cfdi.RfcEmisor + " -> " + cfdi.RfcReceptor + " total " + cfdi.Total + " iva " + cfdi.Iva);
            }
        }
    }
}
