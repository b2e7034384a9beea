/*
 * Spins its object every frame about whichever local axes are ticked in the serializable
 * RotationAxis set, at speed degrees per second scaled by frame time.
 */
using UnityEngine;

[System.Serializable]
public class RotationAxis
{
    public bool xAxis, yAxis, zAxis;
}

public class Rotate : MonoBehaviour
{

    public RotationAxis rotationAxis;
    public float speed=5;
   
    // Update is called once per frame
    void Update()
    {

        // The chain tests all three axes first, then pairs, then single axes, so every combination
        // of ticks reaches exactly one Rotate call; at speed 5 and 50 frames per second each
        // ticked axis turns 0.1 degree a frame.
        if (rotationAxis.xAxis == true && rotationAxis.yAxis == true && rotationAxis.zAxis == true)
        {
            transform.Rotate(speed * Time.deltaTime, speed * Time.deltaTime, speed * Time.deltaTime);
        }
        else if (rotationAxis.xAxis == true && rotationAxis.yAxis == true)
        {
            transform.Rotate(speed * Time.deltaTime, speed * Time.deltaTime, 0);
        }
        else if (rotationAxis.xAxis == true && rotationAxis.zAxis == true)
        {
            transform.Rotate(speed * Time.deltaTime, 0, speed * Time.deltaTime);
        }
        else if (rotationAxis.yAxis == true && rotationAxis.zAxis == true)
        {
            transform.Rotate(0, speed * Time.deltaTime, speed * Time.deltaTime);
        }
        else if (rotationAxis.xAxis == true)
        {
            transform.Rotate(speed * Time.deltaTime, 0, 0);
        }
        else if (rotationAxis.yAxis == true)
        {
            transform.Rotate(0, speed * Time.deltaTime, 0);
        }
        else if (rotationAxis.zAxis == true)
        {
            transform.Rotate(0, 0, speed * Time.deltaTime);
        }
        else
        {
            // With no axis ticked nothing turns, and this message is logged on every frame.
            Debug.Log("Please select the rotation axis.:-)");
        }
    }
}
