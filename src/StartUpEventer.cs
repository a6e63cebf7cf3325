/*
 * Runs an intro camera move: Start disables the ball controller, then each frame the camera slides
 * from startPosition toward endPosition. When the move completes, the info view opens, this object
 * destroys itself and the controller is enabled again, so the ball can't be played during the
 * move.
 */
using UnityEngine;

public class StartUpEventer : MonoBehaviour
{
    [SerializeField] private Camera mainCamera;
    [SerializeField] private Vector3 startPosition;
    [SerializeField] private Vector3 endPosition;
    [SerializeField] private UserInfomationViewer infoView;
    [SerializeField] private BallController ballController;
     
    private float progress = 0;
      
    private void Start()
    {
        ballController.gameObject.SetActive(false);               
    }

    private void Update()
    {
        
        // At 0.4 per second, progress reaches 1 after about 2.5 seconds.
        progress += Time.deltaTime * 0.4f;
        mainCamera.transform.position = Vector3.Lerp(startPosition, endPosition, progress);

        if(progress >= 1)
        {
            infoView.Open();
            Destroy(gameObject);
            ballController.gameObject.SetActive(true);
        }
     
    }

  
}
