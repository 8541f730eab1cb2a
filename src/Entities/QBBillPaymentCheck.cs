namespace Model.Entities
{
    /// <summary>
    /// A bill payment made by check.
    /// </summary>
    public class QBBillPaymentCheck
    {
    }
}
