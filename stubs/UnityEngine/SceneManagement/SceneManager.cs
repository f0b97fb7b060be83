// Stand-in for the Unity engine (not the engine): scene loads, handed to the host by Engine.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Engine.pendingScene = sceneName;
        }

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            AsyncOperation operation = new AsyncOperation { scene = Engine.scenesInBuild[sceneBuildIndex] };
            Engine.operations.Add(operation);
            return operation;
        }
    }
}
