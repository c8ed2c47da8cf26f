using UnityEngine;

public class alarem : MonoBehaviour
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
    /// Only logs a message; unlike Alarm, no scene is changed.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject == vsiljivec)
        {
            Debug.Log("ALLLLLLLLAREM");
        }

    }
}
