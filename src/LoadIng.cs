using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The loading overlay: loads the scene it is given.
/// </summary>
public class LoadIng : MonoBehaviour
{
    public void SetLoadName(string sceneName)
    {
        SceneManager.LoadScene(sceneName);
    }
}
