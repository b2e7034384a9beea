/*
 * On each enable, schedules its own deactivation for the default clip's length plus one second.
 */
using UnityEngine;

public class ValidDate : MonoBehaviour
{
    Animation anim;

    void OnEnable()
    {
        anim = gameObject.GetComponent<Animation>();
        Invoke("FalseError", anim.clip.length + 1f);
        
    }

    void FalseError()
    {
        gameObject.SetActive(false);
    }
}
