/*
 * Closes the running application when konec is called.
 */
using UnityEngine;

public class exit : MonoBehaviour
{
    public void konec()
    {
        Application.Quit();
    }
}
