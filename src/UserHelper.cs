/*
 * At Start, sets the shared GameParameter helper force to 100 along z.
 */
using UnityEngine;

public class UserHelper : MonoBehaviour
{    
        
    [SerializeField] private GameParameter gameParameter;
    private void Start()
    {
        gameParameter.UserHelperPower = new Vector3(0, 0, 100);

    }   
    void Update()
    {
    }    
}
