namespace Model.Entities
{
    /// <summary>
    /// An electronic invoice linked to a recorded voucher.
    /// </summary>
    public class RelacionPolizaCfdi
    {
    }
}
