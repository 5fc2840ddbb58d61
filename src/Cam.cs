/*
 * Each frame, turns this object smoothly toward a target transform, and does nothing while no
 * target is assigned.
 */
using System;
using UnityEngine;

[Serializable]
public partial class Cam : MonoBehaviour
{
    public Transform targetPosition;
    public float damp;

    public Cam() => damp = 5;

    public virtual void Update()
    {
        if (targetPosition)
        {
            Quaternion targetRotation = Quaternion.LookRotation(targetPosition.position - transform.position);
            // The blend fraction is deltaTime times damp, so with damp 5 at 60 fps each frame
            // closes about 8% of the remaining angle.
            transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * damp);
        }
    }

    public virtual void Main()
    {
    }
}
