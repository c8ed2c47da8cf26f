/*
 * Makes the attached Light pulse, starting at minIntensity and reversing its change whenever the
 * intensity leaves the range.
 */
using UnityEngine;

public class kontoler_luci : MonoBehaviour
{
    Light luc;
    public float minIntensity = 0.5f;
    public float maxIntensity = 2.5f;
    float dt = 0.01f;
    bool direction = true;
    // Start is called before the first frame update
    void Start()
    {
        luc = GetComponent<Light>();
        luc.intensity = minIntensity;
    }
    void FixedUpdate()
    {
        luc.intensity += dt * Time.deltaTime;
        if (luc.intensity > maxIntensity)
        {
            // Only the sign flips, so intensity may pass maxIntensity by one step before falling.
            dt = -dt;
        }
        if (luc.intensity < minIntensity)
        {
            dt = -dt;
        }
    }
}
