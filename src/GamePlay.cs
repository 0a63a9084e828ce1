/*
 * Race component that makes itself Instance in Awake and holds a countdown text.
 */
using UnityEngine;
using UnityEngine.UI;

public class GamePlay : MonoBehaviour
{
    public static GamePlay Instance;
    public Text countDown;

    void Awake()
    {
        Instance = this;
    }
}
