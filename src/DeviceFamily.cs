namespace MonoTouch.Design {
	public enum DeviceFamily {
		Phone,
		Pad,
		Watch
	}

	public static class DeviceFamilyEx {
		/// <summary>
		/// The family's name as a user reads it.
		/// </summary>
		public static string ToDescriptionString (this DeviceFamily family)
		{
			switch (family) {
			case DeviceFamily.Phone:
				return "iPhone";
			case DeviceFamily.Pad:
				return "iPad";
			case DeviceFamily.Watch:
				return "Apple Watch";
			default:
				return family.ToString ();
			}
		}
	}
}
