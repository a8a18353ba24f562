// Stand-in for Unity's scene management (UnityEngine.SceneManagement): the scripts only name the
// namespace, so it holds nothing else.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
    }
}
