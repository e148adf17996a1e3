using System;
using System.ServiceModel;
using System.Threading;

namespace WcfLibrary
{
    public static class ClientBaseExtensions
    {
        public static void SafelyDispose<T>(this ClientBase<T> self, CancellationToken token)
                where T : class
        {
            try
            {
                self.Close();
            }
            catch (CommunicationException)
            {
                // might throw, not a problem, since we are closing down anyway
                self.Abort();
                if (token.IsCancellationRequested == false)
                // if we were requested to exit, ignore communication problems
                    throw;
            }
            catch (Exception)
            {
                self.Abort();
                throw;
            }
        }
    }
}
