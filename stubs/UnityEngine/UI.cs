// Stand-in for the Unity engine's UI components (UnityEngine.UI, not rebuilt here).
using System;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
	}

	public class Button : Behaviour
	{
		public bool interactable = true;

		/// <summary>What a tap runs, set by the scene as the Inspector does.</summary>
		public Action onClick;
	}
}
