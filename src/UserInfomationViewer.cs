/*
 * Open activates this component's own GameObject; nothing here deactivates it.
 */
using UnityEngine;

public class UserInfomationViewer : MonoBehaviour
{
    public void Open()
    {
        gameObject.SetActive(true);
    }
}
