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
            float d = target.eulerAngles.y - baseYaw;
            float s = target.position.y + height;
            float v = transform.eulerAngles.y;
            float x = transform.position.y;
            v = Mathf.LerpAngle(v, d, rotationDamping * Time.deltaTime);
            x = Mathf.Lerp(x, s, heightDamping * Time.deltaTime);
            Quaternion y = Quaternion.Euler(0, v, 0);
            transform.position = target.position;
            transform.position -= y * Vector3.forward * distance;
            float z = x;
            Vector3 _seta = transform.position;
            _seta.y = z;
            transform.position = _seta;
            transform.LookAt(target);
        }

        initialized = 1;
    }
}
