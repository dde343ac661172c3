/*
 * Tells apart the two kinds of data synchronization handles: timelines and screenshots.
 */
namespace ManicTime.Client.Synchronization
{
    public enum SynchronizationEntityType
    {
        Timeline,
        Screenshots
    }
}
