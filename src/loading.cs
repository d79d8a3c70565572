using UnityEngine;

// The Loading scene's script: it loads the level named first.
public class loading : MonoBehaviour
{
    public static string levelname;

    void Start()
    {
        Application.LoadLevel(levelname);
    }
}
