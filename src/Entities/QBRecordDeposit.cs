namespace Model.Entities
{
    /// <summary>
    /// A recorded deposit.
    /// </summary>
    public class QBRecordDeposit
    {
    }
}
