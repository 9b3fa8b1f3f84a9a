using UnityEngine;

public class BgSoundScript : MonoBehaviour
{
    static BgSoundScript instance;

    void Start()
    {
        // Kept alive across scene loads rather than rebuilt by each scene; the copy that a later
        // load of its scene brings is removed, so the music plays once.
        if (instance)
        {
            Destroy(gameObject);
            return;
        }
        instance = this;
        DontDestroyOnLoad(gameObject);
    }

    void Update()
    {

    }
}
