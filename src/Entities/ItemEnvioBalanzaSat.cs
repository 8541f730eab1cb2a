namespace Model.Entities
{
    /// <summary>
    /// A submission kind for the trial balance filing.
    /// </summary>
    public class ItemEnvioBalanzaSat
    {
    }
}
