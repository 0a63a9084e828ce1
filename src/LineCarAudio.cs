/*
 * Component holding one AudioSource; LineCarControl refers to it.
 */
using UnityEngine;

public class LineCarAudio : MonoBehaviour
{
    public AudioSource source;
}
