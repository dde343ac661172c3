namespace Shared.Storage.Timelines.ChangeLogs
{
    /// <summary>
    /// One entry of a timeline's change log.
    /// </summary>
    public class Change
    {
    }
}
