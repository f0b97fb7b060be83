/*
 * Sonar plays sonido; RequireComponent keeps an AudioSource on the same object, but sonido must
 * still be assigned.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class PlayAudio : MonoBehaviour
{
    public AudioSource sonido;

    public void Sonar()
    {
        sonido.Play();
    }
}
