namespace Model.Entities
{
    /// <summary>
    /// A check transaction.
    /// </summary>
    public class QBCheck
    {
    }
}
