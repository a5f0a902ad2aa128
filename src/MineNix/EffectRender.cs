/*
 * Puts every child Renderer's sortingOrder one above the m_MainNode canvas so it draws in front,
 * deferring the work from OnEnable to the next Update.
 */
using UnityEngine;
namespace MineNix
{ 
    public class EffectRender : MonoBehaviour
    {

        public Canvas m_MainNode;


        private bool needsRefresh;


    private void Update()
    {
        if(needsRefresh)
        {
            ApplySortingOrder();
            needsRefresh=false;
        }
    }


    private void ApplySortingOrder()
    {
        // A canvas order of 5 gives every renderer 6; m_MainNode must be assigned.
        int score= m_MainNode.sortingOrder + 1;
            foreach (var iter in this.GetComponentsInChildren<Renderer>())
            {
                iter.sortingOrder= score;
            }
    }

		void OnEnable()
        {
            needsRefresh=true;
        }

		void OnDisable()
        {
            // Disabling before the next Update cancels a pending refresh.
            needsRefresh=false;
        }
    }
}
