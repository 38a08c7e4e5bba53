/*
 * Process-wide holder for a single STLSliceClass, with every read and write done under one lock.
 */
namespace PolygonX.view.VelraNixCommon {
    public static class GlobalSlicingManager {
        private static readonly object _lock = new object();
        private static STLSliceClass _container = null;

        public static STLSliceClass Instance {
            get {
                lock (_lock)
                    return _container;
            }
        }

        /// <summary>
        /// Replaces the held object without disposing the previous one.
        /// </summary>
        public static void SetInstance(STLSliceClass container) {
            lock (_lock)
                _container = container;
        }

        public static void FreeInstance() {
            STLSliceClass container;
            // The reference is taken and cleared under the lock but disposed outside it, so only
            // one caller disposes it and Dispose never runs while the lock is held.
            lock (_lock) {
                container = _container;
                _container = null;
            }
            if (container != null)
                container.Dispose();
        }
    }
}
