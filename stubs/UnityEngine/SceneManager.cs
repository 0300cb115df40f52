// Stand-in for the Unity engine's scene loading (UnityEngine.SceneManagement, not rebuilt here): the
// host registers a builder for each build index, as scene files would be.
using System;

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>The builders of the scenes, by build index; the host registers them.</summary>
		public static Action[] scenes;

		/// <summary>The scene is loaded at the end of the frame.</summary>
		public static void LoadScene(int sceneBuildIndex)
		{
			Player.sceneToLoad = sceneBuildIndex;
		}
	}
}
