// Stand-in for Unity's UnityEngine.SceneManagement namespace, which the scripts import but do not
// call; scenes load through Application.LoadLevel here.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
	}
}
