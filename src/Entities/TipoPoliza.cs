/*
 * Three poliza kinds, numbered 0 to 2 by declaration order.
 */
namespace Model.Entities
{
    public enum TipoPoliza
    {
        Ingresos,
        Egresos,
        Diario
    }
}
