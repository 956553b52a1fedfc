// Stand-in for the Unity engine: the two UI components that the HUD scripts write to.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}

	public class Image : Component
	{
		public Color color;
	}
}
