/*
 * Empty MonoBehaviour whose Start and Update do nothing and which holds no state.
 */
using UnityEngine;

public class SceneChanger : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
    }
}
