namespace Model.Entities
{
    /// <summary>
    /// A request kind for sending vouchers to the tax authority.
    /// </summary>
    public class ItemTipoSolicitudEnvioPoliza
    {
    }
}
