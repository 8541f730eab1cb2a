namespace Model.Entities
{
    /// <summary>
    /// A year a period can be chosen from.
    /// </summary>
    public class PeriodoYear
    {
    }
}
