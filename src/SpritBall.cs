/*
 * Splits the currently selected ball into two new balls beside it, each pushed with the
 * controller's current force and registered with the controller. Update refreshes the cached
 * selected ball every frame, so SetSprit spawns around whichever ball is selected at that moment.
 * The original ball is left in place.
 */
using UnityEngine;

public class SpritBall : MonoBehaviour
{
    private const float SPRIT_BALL_SPACE = 1.5f;
    [SerializeField] private BallController ballController;
    private GameObject controllBallObj;
    [SerializeField] GameObject mainBall;
    [SerializeField] GameObject BallPrefab;

    private void Start()
    {
        controllBallObj = ballController.selectedBallObj;
    }

    private void Update()
    {
        controllBallObj = ballController.selectedBallObj;
        
    }

    public void SetSprit()
    {
        Vector3 launchForce = ballController.GetForce(); 
        Vector3 createPosition = controllBallObj.transform.position;
        
        // The right ball sits SPRIT_BALL_SPACE units to the right of the selected ball.
        createPosition.x += SPRIT_BALL_SPACE;
        GameObject rightBall = Instantiate(BallPrefab);
        rightBall.transform.position = createPosition;

        // Stepping back twice the spacing mirrors the right ball, e.g. selected x 0 gives right
        // 1.5 and left -1.5.
        createPosition.x -= 2 * SPRIT_BALL_SPACE;
        GameObject leftBall = Instantiate(BallPrefab);
        leftBall.transform.position = createPosition;

        // Both copies get the same force, so they travel in parallel.
        rightBall.GetComponent<Rigidbody>().AddForce(launchForce);
        leftBall.GetComponent<Rigidbody>().AddForce(launchForce);
        
        ballController.AddBall(rightBall);
        ballController.AddBall(leftBall);

    }
}
