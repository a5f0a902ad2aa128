/*
 * Sets up a Unity player object's physics body, skill controller and child object, and passes
 * outfit ids to the child and ability controllers. From Start it listens for a message event: a
 * true payload spawns a mask effect under the child transform, and false destroys it. PlayerInit
 * must run before PlayerAgain, because the child controller stays null until then.
 */
using UnityEngine;

public class PlayerCtrl : MonoBehaviour
{
    private Rigidbody2D m_rgbd;

    public SkillCtrl Skill { get { return skillCtrl; } }

    private SkillCtrl skillCtrl;

    public Transform m_ChildPlayer;

    public AbilityCtrl m_AbilityCtrl;

    private GameObject ErrorMessage;

    private PlayerChildCtrl playerChildCtrl;

    private void Start()
    {
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.Event_Game_HeavenlyTrigger, new System.Action<object>(Event_Game_HeavenlyTrigger_Back));
    }

    private void OnDestroy()
    {
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Remove(GameEventId.Event_Game_HeavenlyTrigger, new System.Action<object>(Event_Game_HeavenlyTrigger_Back));
    }

    private void Event_Game_HeavenlyTrigger_Back(object o)
    {
        // The payload is unboxed directly, so a non-bool payload throws InvalidCastException.
        if ((bool)o)
        {
            // This check stops repeated true events from stacking duplicate masks.
            if (ErrorMessage == null)
            {
                // Parenting to m_ChildPlayer and zeroing localPosition keeps the mask centred on
                // the child as it moves.
                ErrorMessage = Instantiate(ResourceLoadHelper.LoadEffectObject("TianTangMaskObj"), m_ChildPlayer);
                ErrorMessage.transform.localPosition = Vector3.zero;
                ErrorMessage.SetActive(true);
            }
        }
        else
        {
            if (ErrorMessage != null)
            {
                Destroy(ErrorMessage);
                // Clearing the field lets a later true event spawn a fresh mask.
                ErrorMessage = null;
            }
        }
    }
    public PlayerChildCtrl GetPlayerChildCtrl()
    {
        return playerChildCtrl;
    }
    public void PlayerInit()
    {
        m_rgbd = GetComponent<Rigidbody2D>();
        skillCtrl = transform.GetComponent<SkillCtrl>();
        // m_ChildPlayer must be assigned and carry PlayerChildCtrl, otherwise ObjInit throws.
        playerChildCtrl = m_ChildPlayer.GetComponent<PlayerChildCtrl>();
        playerChildCtrl.ObjInit();
    }
    public void PlayerAgain (int changeClothId)
    {
        playerChildCtrl.ObjAgain(this.gameObject, changeClothId); 
    }
    public void OnEquipAbilityInit(int changeClothId)
    {
        m_AbilityCtrl.OnEquipAbilityInit(changeClothId);
    }
    public void PlayerChangeClothId(int id)
    {
        m_AbilityCtrl.OnChangeAbility(id);
    }
}
