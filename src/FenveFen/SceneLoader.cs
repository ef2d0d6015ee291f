using UnityEngine.SceneManagement;

namespace FenveFen
{
	public class SceneLoader
	{
		public static SceneLoader Instance { get; } = new SceneLoader();

		public void SwitchToScene(Scenes scene)
		{
			SceneManager.LoadScene(scene.ToString());
		}
	}
}
