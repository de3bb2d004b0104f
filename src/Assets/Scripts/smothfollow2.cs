/*
 * A chase camera that trails target from behind, easing its yaw and height toward the target's.
 * The first LateUpdate only sets initialized, so following begins on the second frame.
 */
using System;
using UnityEngine;

[Serializable]
public class smothfollow2 : MonoBehaviour
{
    public Transform target;
    public float distance;
    public float height;
    public float heightDamping;
    public float rotationDamping;
    public float initialized;
    public static float baseYaw;

    /// <summary>
    /// These defaults apply to a newly added component, and values saved in the inspector replace
    /// them on load.
    /// </summary>
    public smothfollow2()
    {
        this.distance = 10.0f;
        height = 5.0f;
        heightDamping = 2.0f;
        rotationDamping = 3.0f;
    }

    void LateUpdate()
    {
        if (initialized == 1)
        {
            if (!target) return;
            // Example at 60 fps: rotationDamping 3 gives t = 0.05, so the camera closes 5% of its
            // yaw gap per frame. With target at y 2 and height 5, it eases toward y 7.
            float wantedRotationAngle = target.eulerAngles.y - baseYaw;
            float wantedHeight = target.position.y + height;
            float currentRotationAngle = transform.eulerAngles.y;
            float currentHeight = transform.position.y;
            currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
            currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
            Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
            transform.position = target.position;
            // Places the camera distance units behind target along the damped heading, then
            // overrides y with the damped height.
            transform.position -= currentRotation * Vector3.forward * distance;
            Vector3 position = transform.position;
            position.y = currentHeight;
            transform.position = position;
            transform.LookAt(target);
        }

        initialized = 1;
    }
}
