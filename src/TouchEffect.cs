/*
 * Spawns the vfx prefab at the pointer position every frame that the left mouse button is held,
 * or, on mobile platforms, every frame that at least one touch is present.
 */
using UnityEngine;

public class TouchEffect : MonoBehaviour
{
    [SerializeField] GameObject vfx;

    private void Start()
    {
        
    }

    private void Update()
    {
        InstanceVFXOnTouch();
    }


    private void InstanceVFX(GameObject vfx)
    {
        Vector3 position = Input.mousePosition;
        // ScreenToWorldPoint needs a depth, and z 10 places the effect 10 units in front of the
        // main camera.
        position.z = 10.0f;
        Instantiate(vfx, Camera.main.ScreenToWorldPoint(position), Quaternion.identity);
    }

    private void InstanceVFXOnTouch()
    {     
        if (!Application.isMobilePlatform)
        {
            if (Input.GetMouseButton(0))
            {
                InstanceVFX(vfx);
            }
        }
        else
        {
            if (Input.touchCount > 0)
            {
                InstanceVFX(vfx);
            }
        }
    }
}
