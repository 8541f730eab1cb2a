namespace Model.Entities
{
    /// <summary>
    /// A recorded voucher.
    /// </summary>
    public class RegistroPoliza
    {
    }
}
