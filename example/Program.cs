/*
 * Prints descriptions of three device traits, then writes a caught exception's text as rendered by
 * ProxiedException.
 */
using System;

using MonoTouch.Design;

class Program {
	static void Main ()
	{
		foreach (var trait in new [] { DeviceTrait.IPhoneRetina47, DeviceTrait.IPadRetina, DeviceTrait.AppleWatch38 })
			Console.WriteLine (trait.ToDescriptionString ());

		try {
			throw new InvalidOperationException ("the renderer is not running");
		} catch (Exception ex) {
			Console.Write (new ProxiedException (ex));
		}
	}
}
