/*
 * Four request kinds, numbered 0 to 3 by declaration order.
 */
namespace Model.Entities
{
    public enum TipoSolicitudEnvioPoliza
    {
        ActoFiscalizacion,
        FiscalizacionCompulsa,
        Devolucion,
        Compensacion
    }
}
