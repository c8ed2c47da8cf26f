/*
 * Pushes the zoga rigidbody along world X and Z each frame while W, S, A or D is held, scaled by
 * hitrost.
 */
using UnityEngine;

public class HelloWorld : MonoBehaviour
{
    public GameObject zoga;
    /// <summary>
    /// Force per held key; keys held together add up, so W plus A pushes with (hitrost, 0,
    /// hitrost).
    /// </summary>
    public float hitrost = 1.0f;
    int stevec;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(KeyCode.W))
        {
            zoga.GetComponent<Rigidbody>().AddForce(new Vector3(1 * hitrost, 0, 0));
        }
        if (Input.GetKey(KeyCode.S))
        {

            zoga.GetComponent<Rigidbody>().AddForce(new Vector3(-1 * hitrost, 0, 0));

        }
        if (Input.GetKey(KeyCode.A))
        {

            zoga.GetComponent<Rigidbody>().AddForce(new Vector3(0 * hitrost, 0, 1 * hitrost));

        }
        if (Input.GetKey(KeyCode.D))
        {

            zoga.GetComponent<Rigidbody>().AddForce(new Vector3(0 * hitrost, 0, -1 * hitrost));

        }
    }
}
