using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Throws the selected ball by the mouse drag plus the helper push, and plays the death blow.
/// </summary>
public class BallController : MonoBehaviour
{
    public GameObject selectedBallObj;
    [SerializeField] private VectorSaver vectorSaver;
    [SerializeField] private GameParameter gameParameter;
    [SerializeField] private DeathBlowPlayer deathBlowPlayer;
    [SerializeField] private SpritBall spritBall;
    private List<GameObject> balls = new List<GameObject>();
    private Vector3 force;
    private bool dragging = false;

    private void Update()
    {
        if (Input.GetMouseButton(0))
        {
            vectorSaver.SavePosition(Input.mousePosition);
            dragging = true;
        }
        else if (dragging)
        {
            dragging = false;
            // Screen x drives world x; screen y drives world z, the lane's forward.
            Vector3 drag = vectorSaver.GetDirection();
            force = new Vector3(drag.x, 0, drag.y) + gameParameter.UserHelperPower;
            selectedBallObj.GetComponent<Rigidbody>().AddForce(force);
            vectorSaver.InitVectorList();
        }
    }

    public Vector3 GetForce()
    {
        return force;
    }

    public void AddBall(GameObject ball)
    {
        balls.Add(ball);
    }

    public void ActiveDeathBlow()
    {
        deathBlowPlayer.Play();
        spritBall.SetSprit();
    }
}
