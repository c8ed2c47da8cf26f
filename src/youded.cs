using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Empty behaviour, presumably attached in the youded scene.
/// </summary>
public class youded : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
