// Stand-in for Unity's UI package (UnityEngine.UI), not the package itself: only what the scripts use.
using System;

namespace UnityEngine.UI {

	public class Text : Component {
		public string text = "";
	}

	public class Image : Component {
		public Sprite sprite;
		float fill = 1;
		/// <summary>Clamped to 0..1, as the engine does.</summary>
		public float fillAmount {
			get { return fill; }
			set { fill = Math.Clamp (value, 0, 1); }
		}
	}
}
