namespace Model.Entities
{
    /// <summary>
    /// A user of the tool, checked at sign-in.
    /// </summary>
    public class Usuario
    {
    }
}
