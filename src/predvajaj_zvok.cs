using UnityEngine;

public class predvajaj_zvok : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Plays on Space only if not already playing, so repeated presses never restart the clip.
        AudioSource audio =  GetComponent<AudioSource>();
        if (Input.GetKeyDown(KeyCode.Space) && !audio.isPlaying) {
            audio.Play();
        }
    }
}
