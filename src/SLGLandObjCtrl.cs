/*
 * Reads the building height from the SLGBuildCtrl on m_BuildAllObj and passes it to the airship,
 * birds and clouds so they start at that level. LandObjInit and every RefreshLandObjectsAfter
 * method run the same steps in the same order. They read BuildHeight into m_BuildHeight, then call
 * AirShipInit, a bird start method and OnCloudInit with that value. The bird call is OnBirdsInit,
 * RestartWithHeight or BeginWithHeight, depending on the method. Every BiliWan method and
 * StartGame make one call, StartMoveAn, on the BiliwangAnCtrl. Each call fetches its component
 * with GetComponent. If a component is missing, GetComponent returns null and the call that
 * follows throws a NullReferenceException.
 */
using UnityEngine;

public class SLGLandObjCtrl : MonoBehaviour
{
    public GameObject m_BuildAllObj;
    public GameObject m_AirShip;
    public GameObject m_Birds;
    public GameObject m_BiliWanObj;
    public GameObject m_Clouds;
    /// <summary>
    /// Holds the last height read from SLGBuildCtrl. Init and every refresh overwrite it before
    /// use, so its value is current only right after one of them has run.
    /// </summary>
    float m_BuildHeight;


    /// <summary>
    /// The height is read once here and then passed to the other objects. So SLGBuildCtrl must
    /// already have its BuildHeight set when this runs, or the airship, birds and clouds start at a
    /// stale value.
    /// </summary>
    public void LandObjInit()
    {
        m_BuildHeight = m_BuildAllObj.GetComponent<SLGBuildCtrl>().BuildHeight;
        m_AirShip.GetComponent<SLGAirShipCtrl>().AirShipInit(m_BuildHeight);
        m_Birds.GetComponent<SLGBirdsCtrl>().OnBirdsInit(m_BuildHeight);
        m_Clouds.GetComponent<SLGCloudCtrl>().OnCloudInit(m_BuildHeight);
    }

    /// <summary>
    /// Makes the single StartMoveAn call shared by all the BiliWan methods. Nothing here records
    /// whether the animation is already running.
    /// </summary>
    public void PlayBiliWanAnimation()
    {
        m_BiliWanObj.GetComponent<BiliwangAnCtrl>().StartMoveAn();
    }

    /// <summary>
    /// Each refresh follows the same order: read the height, then airship, birds and clouds. The
    /// variants differ only in which bird restart they pick.
    /// </summary>
    public void RefreshLandObjectsAfterUpgrade()
    {
        // The height is read again instead of reusing m_BuildHeight, so a changed BuildHeight
        // reaches all three objects on this refresh.
        m_BuildHeight = m_BuildAllObj.GetComponent<SLGBuildCtrl>().BuildHeight;
        m_AirShip.GetComponent<SLGAirShipCtrl>().AirShipInit(m_BuildHeight);
        // This is the only method that restarts the birds with RestartWithHeight.
        m_Birds.GetComponent<SLGBirdsCtrl>().RestartWithHeight(m_BuildHeight);
        m_Clouds.GetComponent<SLGCloudCtrl>().OnCloudInit(m_BuildHeight);
    }

    /// <summary>
    /// Makes the same calls as LandObjInit, birds included.
    /// </summary>
    public void RefreshLandObjectsAfterRepair()
    {
        m_BuildHeight = m_BuildAllObj.GetComponent<SLGBuildCtrl>().BuildHeight;
        m_AirShip.GetComponent<SLGAirShipCtrl>().AirShipInit(m_BuildHeight);
        m_Birds.GetComponent<SLGBirdsCtrl>().OnBirdsInit(m_BuildHeight);
        m_Clouds.GetComponent<SLGCloudCtrl>().OnCloudInit(m_BuildHeight);
    }

    public void RefreshLandObjectsAfterExpand()
    {
        m_BuildHeight = m_BuildAllObj.GetComponent<SLGBuildCtrl>().BuildHeight;
        m_AirShip.GetComponent<SLGAirShipCtrl>().AirShipInit(m_BuildHeight);
        m_Birds.GetComponent<SLGBirdsCtrl>().OnBirdsInit(m_BuildHeight);
        m_Clouds.GetComponent<SLGCloudCtrl>().OnCloudInit(m_BuildHeight);
    }

    /// <summary>
    /// Move, Remove and Swap all start the birds with BeginWithHeight instead of OnBirdsInit.
    /// </summary>
    public void RefreshLandObjectsAfterMove()
    {
        m_BuildHeight = m_BuildAllObj.GetComponent<SLGBuildCtrl>().BuildHeight;
        m_AirShip.GetComponent<SLGAirShipCtrl>().AirShipInit(m_BuildHeight);
        m_Birds.GetComponent<SLGBirdsCtrl>().BeginWithHeight(m_BuildHeight);
        m_Clouds.GetComponent<SLGCloudCtrl>().OnCloudInit(m_BuildHeight);
    }

    public void RefreshLandObjectsAfterRemove()
    {
        m_BuildHeight = m_BuildAllObj.GetComponent<SLGBuildCtrl>().BuildHeight;
        m_AirShip.GetComponent<SLGAirShipCtrl>().AirShipInit(m_BuildHeight);
        m_Birds.GetComponent<SLGBirdsCtrl>().BeginWithHeight(m_BuildHeight);
        m_Clouds.GetComponent<SLGCloudCtrl>().OnCloudInit(m_BuildHeight);
    }

    /// <summary>
    /// Makes the same StartMoveAn call as PlayBiliWanAnimation.
    /// </summary>
    public void StopBiliWanAnimation()
    {
        m_BiliWanObj.GetComponent<BiliwangAnCtrl>().StartMoveAn();
    }

    /// <summary>
    /// Uses the same cloud spawn method as the other refreshes.
    /// </summary>
    public void RefreshLandObjectsAfterSwap()
    {
        m_BuildHeight = m_BuildAllObj.GetComponent<SLGBuildCtrl>().BuildHeight;
        m_AirShip.GetComponent<SLGAirShipCtrl>().AirShipInit(m_BuildHeight);
        m_Birds.GetComponent<SLGBirdsCtrl>().BeginWithHeight(m_BuildHeight);
        m_Clouds.GetComponent<SLGCloudCtrl>().OnCloudInit(m_BuildHeight);
    }

    /// <summary>
    /// Makes the same four calls as LandObjInit, in the same order.
    /// </summary>
    public void RefreshLandObjectsAfterUnlock()
    {
        m_BuildHeight = m_BuildAllObj.GetComponent<SLGBuildCtrl>().BuildHeight;
        m_AirShip.GetComponent<SLGAirShipCtrl>().AirShipInit(m_BuildHeight);
        m_Birds.GetComponent<SLGBirdsCtrl>().OnBirdsInit(m_BuildHeight);
        m_Clouds.GetComponent<SLGCloudCtrl>().OnCloudInit(m_BuildHeight);
    }

    /// <summary>
    /// Also calls StartMoveAn, like every other BiliWan method here.
    /// </summary>
    public void PauseBiliWanAnimation()
    {
        m_BiliWanObj.GetComponent<BiliwangAnCtrl>().StartMoveAn();
    }


    /// <summary>
    /// Repeats LandObjInit's steps, so the height has to be final before the sell refresh runs.
    /// </summary>
    public void RefreshLandObjectsAfterSell()
    {
        m_BuildHeight = m_BuildAllObj.GetComponent<SLGBuildCtrl>().BuildHeight;
        m_AirShip.GetComponent<SLGAirShipCtrl>().AirShipInit(m_BuildHeight);
        m_Birds.GetComponent<SLGBirdsCtrl>().OnBirdsInit(m_BuildHeight);
        m_Clouds.GetComponent<SLGCloudCtrl>().OnCloudInit(m_BuildHeight);
    }

    /// <summary>
    /// Restarts the airship at the current height, like the other refreshes.
    /// </summary>
    public void RefreshLandObjectsAfterBoost()
    {
        m_BuildHeight = m_BuildAllObj.GetComponent<SLGBuildCtrl>().BuildHeight;
        m_AirShip.GetComponent<SLGAirShipCtrl>().AirShipInit(m_BuildHeight);
        m_Birds.GetComponent<SLGBirdsCtrl>().OnBirdsInit(m_BuildHeight);
        m_Clouds.GetComponent<SLGCloudCtrl>().OnCloudInit(m_BuildHeight);
    }

    /// <summary>
    /// Has the same body as PlayBiliWanAnimation.
    /// </summary>
    public void ResumeBiliWanAnimation()
    {
        m_BiliWanObj.GetComponent<BiliwangAnCtrl>().StartMoveAn();
    }

    public void PlayBiliWanIdle()
    {
        m_BiliWanObj.GetComponent<BiliwangAnCtrl>().StartMoveAn();
    }

    public void RestartBiliWanAnimation()
    {
        m_BiliWanObj.GetComponent<BiliwangAnCtrl>().StartMoveAn();
    }

    /// <summary>
    /// Reruns exactly the calls of LandObjInit, so a reset sets up the airship, birds and clouds
    /// the same way the first setup does.
    /// </summary>
    public void RefreshLandObjectsAfterReset()
    {
        m_BuildHeight = m_BuildAllObj.GetComponent<SLGBuildCtrl>().BuildHeight;
        m_AirShip.GetComponent<SLGAirShipCtrl>().AirShipInit(m_BuildHeight);
        m_Birds.GetComponent<SLGBirdsCtrl>().OnBirdsInit(m_BuildHeight);
        m_Clouds.GetComponent<SLGCloudCtrl>().OnCloudInit(m_BuildHeight);
    }

    /// <summary>
    /// Only starts the BiliWan move animation. It does not call LandObjInit, so the airship, birds
    /// and clouds still need their own init.
    /// </summary>
    public void StartGame()
    {
        m_BiliWanObj.GetComponent<BiliwangAnCtrl>().StartMoveAn();
    }
}
