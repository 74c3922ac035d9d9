/*
 * Describes a device by family and resolution, offers predefined phone, pad and watch instances,
 * and formats one as readable text. Both properties are set only through the constructor, so an
 * instance does not change after creation.
 */
using System.Linq;
using System.Text;

namespace MonoTouch.Design {
	public class DeviceTrait {
		public DeviceTrait (DeviceFamily family, Resolution resolution)
		{
			this.DeviceFamily = family;
			this.Resolution = resolution;
		}

		/// <summary>
		/// Each preset is one shared instance; the private setters keep any caller from altering
		/// it. The resolution arguments are passed through exactly as given.
		/// </summary>
		public readonly static DeviceTrait IPhone35 = new DeviceTrait (
			DeviceFamily.Phone,
			new Resolution (320, 480, 1f));
		
		public readonly static DeviceTrait IPhoneRetina35 = new DeviceTrait (
			DeviceFamily.Phone,
			new Resolution (640, 960, 2f));

		public readonly static DeviceTrait IPhoneRetina4 = new DeviceTrait (
			DeviceFamily.Phone,
			new Resolution (640, 1136, 2f));

		public readonly static DeviceTrait IPhoneRetina47 = new DeviceTrait (
			DeviceFamily.Phone,
			new Resolution (750, 1334, 2f));

		public readonly static DeviceTrait IPhoneRetina55 = new DeviceTrait (
			DeviceFamily.Phone,
			new Resolution (1242, 2208, 3f));

		public readonly static DeviceTrait IPadOriginal = new DeviceTrait (
			DeviceFamily.Pad,
			new Resolution (768, 1024, 1f));

		public readonly static DeviceTrait IPadRetina = new DeviceTrait (
			DeviceFamily.Pad,
			new Resolution (1536, 2048, 2f));
		
		public readonly static DeviceTrait AppleWatch38 = new DeviceTrait (
			DeviceFamily.Watch,
			new Resolution (272, 340, 2f));

		public readonly static DeviceTrait AppleWatch42 = new DeviceTrait (
			DeviceFamily.Watch,
			new Resolution (312, 390, 2f));

		public DeviceFamily DeviceFamily { get; private set; }

		public Resolution Resolution { get; private set; }

		public string ToDescriptionString ()
		{
			var sb = new StringBuilder ();
			sb.Append (DeviceFamily.ToDescriptionString ());
			sb.Append (", ");
			// Append(object) uses the Resolution's own ToString, so the result is the family
			// description, then ", ", then that text.
			sb.Append (Resolution);

			return sb.ToString ();
		}
	}
}
