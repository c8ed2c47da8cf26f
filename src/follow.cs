/*
 * Each frame, turns this object toward igralec and moves it forward.
 */
using UnityEngine;

public class follow : MonoBehaviour
{
   public GameObject igralec;
   private Transform target;
   private Transform myTransform;
   private float moveSpeed = 10.0f;
   private float rotationSpeed = 10.0f;
    public void Awake()
    {
        myTransform = transform;
    }
    public void Start()
    {
        // The target is read once here, so igralec must be set before play starts.
        target = igralec.transform;
    }
    public void Update()
    {
        myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
        // Movement uses the forward direction after this frame's turn.
        myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;
    }
}
