using UnityEngine;

/// <summary>
/// Keeps up to 180 recent positions, newest first.
/// </summary>
public class VectorSaver : MonoBehaviour
{
    private const int SAVE_MAX_FRAME = 180;
    private Vector3[] positionList = new Vector3[SAVE_MAX_FRAME];
    private int saveFrame = 0;

    private void Start()
    {        
        InitVectorList();
    }

    /// <summary>
    /// positionList 배열을 하나씩 밀고, [0]에 Vector3 대입
    /// </summary>
    public void SavePosition(Vector3 vector)
    {   

        // Shift from the back so no entry is overwritten before it is copied; the oldest falls
        // off.
        for (int i = SAVE_MAX_FRAME - 1; i > 0; i--)
        {
            positionList[i] = positionList[i - 1];
        }        
        positionList[0] = vector;
        saveFrame++;
        // The count stops at 180 because older positions have already dropped off.
        if(saveFrame > SAVE_MAX_FRAME)
        {
            saveFrame = SAVE_MAX_FRAME;
        }
    }

    /// <summary>
    /// 180칸 배열을 초기화
    /// </summary>
    public void InitVectorList()
    {
        for (int i = 0; i < SAVE_MAX_FRAME; i++)
        {
            positionList[i] = new Vector3(0, 0, 0);
        }
        saveFrame = 0;
    }

    public Vector3[] GetVectorList()
    {
        // Returns the live array, not a copy.
        return positionList;
    }

    /// <summary>
    /// 누른 시간에 따른 배열이 벡터의 길이를 계산하는 함수
    /// </summary>
    public Vector3 GetDirection()
    {
        // Newest minus oldest kept position; after three saves, this is index 0 minus index 2.
        return positionList[0] - positionList[saveFrame - 1];
    }
    
}
