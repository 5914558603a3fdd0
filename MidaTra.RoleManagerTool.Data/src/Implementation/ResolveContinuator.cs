/*
 * Carries one step of a resumable resolve: its output so far, a progress count that starts at -1,
 * the next continuation and a cleanup action.
 */
using System;
using System.Collections.Generic;

namespace MidaTra.RoleManagerTool.Data.Implementation {
	internal class ResolveContinuator<T> : IDisposable {
		#region Progress
		public int count = -1;
		#endregion
		public IEnumerable<KeyValuePair<string, T>> output;
		public Func<Project, string, bool, ProgressReport, ResolveContinuator<T>> continuation;
		public Action dispose;
		public void Dispose() { Reset(); }
		public void Reset() {
			output = null; continuation = null;
			count = -1;
			// The hook is cleared after it runs, so repeated Reset or Dispose calls invoke it only
			// once.
			if (dispose != null) { dispose(); dispose = null; }
		}
	}
}
