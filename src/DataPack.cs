/*
 * Holds a fixed table pairing version numbers with relative resource directory paths, plus a
 * serializable record carrying a file's name and raw byte content.
 */
using System;

namespace MonoTouch.Design {
	public static class DataPack
	{
		/// <summary>
		/// Static readonly fixes only the array reference, so callers can still replace its
		/// elements. Two entries share version 5.0, so the version alone does not identify an
		/// entry.
		/// </summary>
		public static readonly Tuple<Version, string>[] IosDesignerData = new Tuple<Version, string>[] {
			Tuple.Create (new Version (5, 0), "Developer/Platforms/iPhoneSimulator.platform/Developer/Library/Xcode/PrivatePlugIns/IDEInterfaceBuilderCocoaTouchIntegration.ideplugin/Contents/Resources"),
			Tuple.Create (new Version (5, 0), "PlugIns/IDEInterfaceBuilderKit.ideplugin/Contents/Resources"),
			Tuple.Create (new Version (6, 2), "Developer/Platforms/iPhoneSimulator.platform/Developer/Library/Xcode/PrivatePlugIns/IDEInterfaceBuilderPepperIntegration.ideplugin/Contents/Resources")
		};
	}

	[Serializable]
	public class DataPackEntry {
		public DataPackEntry ()
		{
		}
		
		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		public string Filename { get; set; }
		
		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		public byte[] Content { get; set; }
	}
}
