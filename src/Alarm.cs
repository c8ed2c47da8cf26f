using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads the "youded" scene once the object assigned to vsiljivec enters this object's trigger
/// collider.
/// </summary>
public class Alarm : MonoBehaviour
{
    public GameObject vsiljivec;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Scene name must be listed in the build settings, or loading fails.
    /// </summary>
    public void menjava(string ime)
    {
        SceneManager.LoadScene(ime);
    }

    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject == vsiljivec)
        {
            menjava("youded");
        }
    }
}
