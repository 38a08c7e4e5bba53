using PeldaVia.WebApi;

namespace PolygonX.view.RenveraAccountManagement.Common
{
    /// <summary>
    /// Thread safe global account Manager singleton container.
    /// </summary>
    public static class GlobalAccountManager
    {
        /// <summary>
        /// Gets the global instance.
        /// </summary>
        /// <value>The instance.</value>
        public static AccountManager Instance
        {
            get
            {
                // Reads under the same lock as SetInstance, so any thread sees the most recently
                // assigned manager.
                lock (_lock)
                {
                    return _container;
                }
            }
        }

        /// <summary>
        /// Sets the instance.
        /// </summary>
        /// <param name="container">The container.</param>
        public static void SetInstance(AccountManager container)
        {
            lock (_lock)
            {
                // Replacing the manager does not dispose the previous one; whoever replaces it
                // still owns the old instance.
                _container = container;
            }
        }

        /// <summary>
        /// Frees the instance.
        /// </summary>
        public static void FreeInstance()
        {
            AccountManager container;
            lock (_lock)
            {
                container = _container;
                _container = null;
            }
            container?.Dispose();
        }

        #region Private
        private static AccountManager _container;

        /// <summary>
        /// A private lock object means no outside code can take this lock.
        /// </summary>
        private static readonly object _lock = new object();
        #endregion
    }
}
