using UnityEngine;

public class create_stuff : MonoBehaviour
{

    public GameObject go;
    public float force = 10;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // Spawns at this object's pose and pushes along its forward axis; mousePos plays no
            // part.
            GameObject bullet = Instantiate(go, transform.position, transform.rotation);
            bullet.GetComponent<Rigidbody>().AddForce(transform.forward * force);
            // Each projectile is destroyed two seconds after spawning.
            Destroy(bullet, 2);
        }
    }
}
