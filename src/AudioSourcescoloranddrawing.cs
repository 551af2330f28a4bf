/*
 * Keeps one instance alive across scene loads: the first copy to wake registers itself and
 * persists, and later copies destroy themselves.
 */
using UnityEngine;

public class AudioSourcescoloranddrawing : MonoBehaviour {
    public static AudioSourcescoloranddrawing audioSourcesInstance;

    void Awake()
    {
        if (audioSourcesInstance == null)
        {
            audioSourcesInstance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
            Destroy(gameObject);
    }
}
