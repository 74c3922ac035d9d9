/*
 * Serializable metrics object that stores translucency as a string defaulting to "YES", with
 * equality by exact type and that string.
 */
using System;
using System.Diagnostics;

namespace MonoTouch.Design {
	[Serializable]
	public class SimulatedBottomBarMetrics {
		public SimulatedBottomBarMetrics ()
		{
			Translucent = "YES";
		}
		
		public bool IsTranslucent {
			// The match is exact and case-sensitive, so "yes", "NO" or null all read as false.
			get { return Translucent == "YES"; }
		}
	
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		public string Translucent { get; set; }
		
		public override bool Equals (object obj)
		{
			if (obj == null || obj.GetType () != GetType ())
				return false;
			
			var that = (SimulatedBottomBarMetrics) obj;
			
			return Translucent == that.Translucent;
		}
	}
}
