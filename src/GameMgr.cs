using UnityEngine;

/// <summary>
/// The race's manager: the game state, the car and the four camera parents that its camera can sit under.
/// </summary>
public class GameMgr : MonoBehaviour
{
    public static GameMgr Instance;
    public GameState GameState;
    public bool menuBack = true;
    public bool isGetCoins;
    public int tgcount;
    public int currentCameraParentIndex;
    public string garageName;
    public LineCarControl lineCarControl;
    public GameObject mainCamera;
    public GameObject[] cameraParents = new GameObject[4];

    void Awake()
    {
        Instance = this;
    }

    public void SetCameraParent(int i)
    {
        mainCamera.transform.parent = cameraParents[i].transform;
    }

    /// <summary>
    /// true runs the game, false freezes it.
    /// </summary>
    public void GamePause(bool run)
    {
        Time.timeScale = run ? 1 : 0;
    }

    public void ReStartGame()
    {
        GamePause(true);
    }
}
