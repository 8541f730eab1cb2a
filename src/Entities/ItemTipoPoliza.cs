namespace Model.Entities
{
    /// <summary>
    /// A voucher entry type offered for selection.
    /// </summary>
    public class ItemTipoPoliza
    {
    }
}
