/*
 * Bundles XAML text, an integer content scale and a set of sizes into one serializable object,
 * storing each size's width and height in two parallel float lists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace MonoTouch.Design {
	[Serializable]
	public class XamlRenderInfo
	{
		List<float> heights = new List<float> ();
		List<float> widths = new List<float> ();

		public XamlRenderInfo ()
		{
		}

		public XamlRenderInfo (string xaml, SizeF [] sizes, int contentScale)
		{
			Xaml = xaml;
			ContentScale = contentScale;
			Sizes = sizes;
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		int contentScale;
		public int ContentScale {
			get { return contentScale; }
			set { contentScale = value; }
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		string xaml;
		public string Xaml {
			get { return xaml; }
			set { xaml = value; }
		}

		public SizeF [] Sizes {
			get { 
				var list = new List<SizeF> ();
				// Each read builds a new array by pairing widths[i] with heights[i], so editing
				// the returned array leaves the stored sizes unchanged.
				for (int i = 0; i < widths.Count; i++) {
					list.Add (new SizeF (widths [i], heights [i]));
				}
				return list.ToArray ();
			}
			set {
				// Clearing both lists first makes assignment replace the sizes rather than append
				// to them.
				heights.Clear ();
				widths.Clear ();
				foreach (var item in value) {
					widths.Add (item.Width);
					heights.Add (item.Height);
				}
			}
		}
	}
}
