// Stand-in for Unity's UnityEngine.SceneManagement, not the engine itself: the scene loads at the end
// of the frame, its objects go and Engine.build makes the new scene's objects.
namespace UnityEngine.SceneManagement {

	public static class SceneManager {
		public static void LoadScene (string sceneName) => Engine.pending = sceneName;
	}
}
