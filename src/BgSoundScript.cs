using UnityEngine;

public class BgSoundScript : MonoBehaviour
{
    void Start()
    {
        // Kept alive across scene loads rather than rebuilt by each scene.
        DontDestroyOnLoad(gameObject);
    }

    void Update()
    {

    }
}
