using System;

namespace Smooth_Operators
{
    /// <summary>
    /// Times the block of a using statement: starts its profiler when created and stops it when
    /// disposed.
    /// </summary>
    sealed class ProfileMarker : IDisposable
    {
        private Profiler profiler;

        public ProfileMarker(Profiler profiler)
        {
            this.profiler = profiler;
            profiler.Start();
        }

        public void Dispose()
        {
            profiler.Stop();
        }
    }
}
