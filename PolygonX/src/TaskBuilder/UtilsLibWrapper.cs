/*
 * Implements the dispose pattern, with public Dispose routing through an overridable Dispose(bool)
 * hook that derived classes can extend.
 */
using System;
using System.Runtime.InteropServices;

namespace TaskBuilder
{
	public class UtilsLibWrapper : IDisposable
	{
		public UtilsLibWrapper()
		{
		}

		private void Release()
		{
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		public void Dispose()
		{
			// Passing true marks an explicit call rather than finalization.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
