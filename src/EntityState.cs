namespace Jalbeno.Update.Config
{
    /// <summary>
    /// State of an entity against its saved data
    /// </summary>
    public enum EntityState
    {
        Unchanged,
        Added,
        Modified,
        Deleted
    }
}
