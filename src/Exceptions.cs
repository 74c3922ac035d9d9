/*
 * Turns an exception into a serializable snapshot of plain strings and numbers: its type name, its
 * message, and per-frame text with file and line. ProxiedException unwraps a
 * TargetInvocationException one level, so the error raised inside the reflected call is the one
 * reported. It then builds one ProxiedStackFrame per frame, and ToString joins them back into
 * trace-like text.
 */
using System;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.Reflection;

namespace MonoTouch.Design {
	[Serializable]
	public class ProxiedException {
		public ProxiedException (Exception ex)
		{
			if (ex is TargetInvocationException) {
				Init (ex.InnerException);
			} else {
				Init (ex);
			}
		}
		
		/// <summary>
		/// The message-only form leaves ClassName and Frames null, and ToString checks Frames for
		/// that case.
		/// </summary>
		public ProxiedException (string message)
		{
			Message = message;
		}
		
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		public string ClassName { get; private set; }
		
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		public string Message { get; private set; }
		
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		public ProxiedStackFrame[] Frames { get; private set; }
	
		void Init (Exception ex)
		{
			ClassName = ex.GetType ().ToString ();
			Message = ex.Message;
			// Passing true asks StackTrace to capture file names and line numbers wherever debug
			// symbols allow.
			Frames = Array.ConvertAll<StackFrame, ProxiedStackFrame> (
				new StackTrace (ex, true).GetFrames (),
				frame => new ProxiedStackFrame (ex, frame));
		}
		
		public override string ToString ()
		{
			var sb = new StringBuilder ();
			sb.Append (ClassName).Append (": ").AppendLine (Message);
			if (Frames != null) {
				foreach (var frame in Frames) {
					sb.AppendLine (frame.Details);
				}
			}
			return sb.ToString ();
		}
	}
	
	[Serializable]
	public class ProxiedStackFrame {
		public ProxiedStackFrame (Exception ex, StackFrame frame)
		{
			var sb = new StringBuilder ();
			sb.Append ("at ");

			// Use reflection for things that are 'internal'
			// to the .NET Framework.
			var getFullNameForStackTrace = typeof (Exception)
				.GetMethod ("GetFullNameForStackTrace", BindingFlags.Instance | BindingFlags.NonPublic);
			var method = frame.GetMethod ();
			// If this runtime lacks the internal helper, or the frame has no method, fall back to
			// the frame's own ToString.
			if (getFullNameForStackTrace != null && method != null) {
				getFullNameForStackTrace.Invoke (ex, new object[] { sb, method });
				sb.AppendFormat (" in {0}:{1}", frame.GetFileName (),
					frame.GetFileLineNumber ());
			} else {
				sb.Append (frame.ToString ());
			}

			Details = sb.ToString ();
			FileName = frame.GetFileName ();
			// GetFileLineNumber yields 0 and GetFileName yields null when no symbol information
			// exists.
			LineNumber = frame.GetFileLineNumber ();
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		public string Details { get; private set; }
		
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		public string FileName { get; private set; }

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		public int LineNumber { get; private set; }
	}
}
