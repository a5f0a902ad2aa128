using UnityEngine;
using UnityEngine.UI;
public class ChapterRoleInfo : MonoBehaviour
{
    public Image m_RoleImage;
    public GameObject m_LockAn;


    /// <summary>
    /// Swaps the shown sprite for the role icon loaded by index, passing RoleRare straight through
    /// as that index.
    /// </summary>
    public void OnChangeImage(int RoleRare)
    {
        m_RoleImage.sprite = ResourceLoadHelper.LoadRoleIconSpriteByIndex(RoleRare);
    }
    public void OnUnLock()
    {
        // Requires an Animator on m_LockAn; fires its "isOn" trigger.
        m_LockAn.GetComponent<Animator>().SetTrigger("isOn");
    }
}
