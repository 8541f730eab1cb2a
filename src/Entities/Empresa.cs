namespace Model.Entities
{
    /// <summary>
    /// A company handled by the tool, keyed by tax id.
    /// </summary>
    public class Empresa
    {
    }
}
