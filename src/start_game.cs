/*
 * Loads the scene named by ime, replacing the current one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class start_game : MonoBehaviour
{
   
    public void menjava(string ime)
    {
        SceneManager.LoadScene(ime);
    }
    
}
