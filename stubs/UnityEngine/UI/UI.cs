// Stand-in for Unity's UI: texts, images, buttons and sliders hold their values for the host's "show".
using System.Globalization;

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
		internal override string Describe() { return " \"" + text + "\""; }
	}

	public class Image : Component
	{
		public Sprite sprite;
		internal override string Describe() { return " sprite=" + sprite?.name; }
	}

	public class Button : Component
	{
		public bool interactable = true;
		public Image image { get { return GetComponent<Image>(); } }
		internal override string Describe() { return interactable ? " [button]" : " [button off]"; }
	}

	public class Slider : Component
	{
		public float value;
		internal override string Describe() { return " value=" + value.ToString("F2", CultureInfo.InvariantCulture); }
	}
}
