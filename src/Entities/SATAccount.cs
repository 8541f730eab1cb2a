namespace Model.Entities
{
    /// <summary>
    /// One of the tax authority's standard account codes.
    /// </summary>
    public class SATAccount
    {
    }
}
