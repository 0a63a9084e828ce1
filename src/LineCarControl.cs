/*
 * Car component whose mirrors object SetManager.SetUseMirrors shows or hides.
 */
using UnityEngine;

public class LineCarControl : MonoBehaviour
{
    public bool wheelControl;
    public LineCarAudio lineCarAudio;
    public GameObject mirrors;
}
