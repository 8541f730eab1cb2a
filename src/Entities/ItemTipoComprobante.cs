namespace Model.Entities
{
    /// <summary>
    /// A voucher type offered for selection.
    /// </summary>
    public class ItemTipoComprobante
    {
    }
}
