namespace MonoTouch.Design {
	public class Resolution {
		/// <summary>
		/// Width and height are in pixels; the scale is pixels per point.
		/// </summary>
		public Resolution (int width, int height, float scale)
		{
			this.Width = width;
			this.Height = height;
			this.Scale = scale;
		}

		public int Width { get; private set; }

		public int Height { get; private set; }

		public float Scale { get; private set; }

		public override string ToString ()
		{
			return string.Format ("{0}x{1} @{2}x", Width, Height, Scale);
		}
	}
}
