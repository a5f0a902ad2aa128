/*
 * Sends birds picked at random from m_BirdList to end points at a random height no higher than the
 * map height. Each public entry point stores the height and runs one move. Every path then reaches
 * OnBirdsMove, which schedules itself again every 5 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SLGBirdsCtrl : MonoBehaviour
{
    public List<GameObject> m_BirdList = new List<GameObject>();
    private float mapHeight;

    private IEnumerator BirdsInit(float _time)
    {
        yield return new WaitForSeconds (_time);
        OnBirdsMove ();
    }

    private IEnumerator BirdsMoveNow()
    {
        OnBirdsMove ();
        yield break;
    }


    private void OnBirdsMove()
    {
        // The integer Random.Range excludes its upper bound, so only the first three list entries
        // can be picked.
        int randIndex = Random.Range (0, 3);
        float zPos = Random.Range (10, mapHeight);
        Vector3 endPos = new Vector3 (-14, zPos, 0);
        m_BirdList [randIndex].GetComponent<SLGBirdMove> ().OnMoveInit (endPos, 27f);
        // This coroutine calls back into this method after 5 seconds, so the moves repeat for as
        // long as it runs.
        StartCoroutine (BirdsInit (5f));
    }

    private void RocketLauncherMove()
    {
        // The upper bound 2 is excluded, so index 1 is always chosen.
        int randIndex = Random.Range (1, 2); 
        float zPos = Random.Range (300, mapHeight);
        Vector3 endPos = new Vector3 (1184f, zPos, 186f);
        m_BirdList [randIndex].GetComponent<SLGBirdMove> ().OnMoveInit (endPos, 354f);
        StartCoroutine (BirdsMoveNow ());
    }


    private void OnBirdsMove3()
    {
        // The index can be 1 to 4, so the list needs at least five entries.
        int randIndex = Random.Range (1, 5);
        float zPos = Random.Range (609f, mapHeight);
        Vector3 endPos = new Vector3 (421f, zPos, 1562f);
        m_BirdList [randIndex].GetComponent<SLGBirdMove> ().OnMoveInit (endPos, 744f);
        // The repeating 5-second cycle starts only after this 411-second wait.
        StartCoroutine (BirdsInit (411f));
    }

    public void OnBirdsInit(float _mapHeight)
    {
        mapHeight = _mapHeight;
        OnBirdsMove ();
    }
    public void BeginWithHeight(float _mapHeight)
    {
        mapHeight = _mapHeight;
        RocketLauncherMove ();
    }
    public void RestartWithHeight(float _mapHeight)
    {
        mapHeight = _mapHeight;
        OnBirdsMove3 ();
    }

}
