namespace Model.Entities
{
    /// <summary>
    /// A received customer payment.
    /// </summary>
    public class QBReceivePayment
    {
    }
}
