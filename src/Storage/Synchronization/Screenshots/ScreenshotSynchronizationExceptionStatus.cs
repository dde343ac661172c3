/*
 * Reasons screenshot synchronization stops: the remote is disabled or not initialized, or local or
 * remote state is in error.
 */
namespace ManicTime.Client.Storage.Synchronization.Screenshots
{
    public enum ScreenshotSynchronizationExceptionStatus
    {
        RemoteDisabled,
        RemoteEnvironmentNotInitialized,
        ErrorLocalState,
        ErrorRemoteState
    }
}
