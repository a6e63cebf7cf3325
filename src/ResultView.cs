/*
 * Controls the visibility of its own GameObject: Open sets it, Switch flips it, and Write fills
 * the result and score texts.
 */
using UnityEngine;
using UnityEngine.UI;

public class ResultView : MonoBehaviour
{
    [SerializeField] private Text resultText;
    [SerializeField] private Text scoreText;

    public void Open(bool flag)
    {
        gameObject.SetActive(flag);
    }

    public void Switch()
    {
        Open(!gameObject.activeSelf);
    }

    public void Write(string result, string scoreResult)
    {
        resultText.text = result;
        scoreText.text = scoreResult;
    }
}
