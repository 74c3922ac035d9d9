/*
 * Serializable request types: a payload-free base, and a generic subclass adding a settable
 * payload of any type.
 */
using System;

namespace MonoTouch.Design {
	[Serializable]
	public class CommandRequest {
		public CommandRequest ()
		{
		}
	}

	[Serializable]
	public class CommandRequest<TPayload> : CommandRequest {
		public CommandRequest ()
		{
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		public TPayload Payload { get; set; }
	}
}
