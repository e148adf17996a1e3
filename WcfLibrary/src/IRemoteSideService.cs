/*
 * Contract whose WaitToClose blocks the hosting thread until shutdown.
 */
namespace WcfLibrary
{
    public interface IRemoteSideService
    {
        void WaitToClose();
    }
}
