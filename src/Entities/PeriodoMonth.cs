namespace Model.Entities
{
    /// <summary>
    /// A month a period can be chosen from.
    /// </summary>
    public class PeriodoMonth
    {
    }
}
