/*
 * Shows one of two expression sprites, picked by ChanceRoller.MHEPOKNEIKK(50f), drawn above other
 * sprites by a score-based sorting order; CloseExpression hides both.
 */
using UnityEngine;

public class DiantiExpression : MonoBehaviour
{
    public GameObject m_FuckObj;

    public GameObject m_LikeObj;

    public void CloseExpression()
    {
        m_FuckObj.SetActive(false);
        m_LikeObj.SetActive(false);
    }

    public void ShowExpression(int score)
    {
        GameObject tempObj = null;
        if (ChanceRoller.MHEPOKNEIKK(50f))
        {
            tempObj = m_FuckObj;
        }
        else
        {
            tempObj = m_LikeObj;
        }

        // The sorting order is score plus 8, so a score of 2 draws at order 10.
        tempObj.GetComponent<SpriteRenderer>().sortingOrder = score + 8;
        tempObj.SetActive(true);
    }
}
