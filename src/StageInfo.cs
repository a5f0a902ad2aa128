/*
 * Fills a stage info panel from the stage config for a given id, showing localized texts and a
 * sprite loaded by that id. The back button hides the panel, with its listener added on enable and
 * removed on disable.
 */
using UnityEngine;
using UnityEngine.UI;
using Sirenix.OdinInspector;

public class StageInfo : MonoBehaviour
{
    public Button m_BackBtn;
    public Text   m_StageName;
    public Text   m_TypeDes;
    public Image  m_StageImage;
    public Text   m_NewDes;
    public Text   m_StageDes;       
        public void StageInfoInit(int stageId) {
            var config = Singleton<ConfigTable9>.Instance.GetStage(stageId);
                m_StageDes.text = LocalizedTextLookup.GetText(config.StageDes);
                m_TypeDes.text = LocalizedTextLookup.GetText(config.ClothTypeDes);
                m_StageName.text = LocalizedTextLookup.GetText(config.NameId);
                m_StageImage.sprite = ResourceLoadHelper.LoadResUiSpriteByLevel(stageId);
        }
/// <summary>
/// Pairing this with the removal in OnDisable keeps repeated show and hide cycles from stacking
/// duplicate listeners.
/// </summary>
private void OnEnable() { m_BackBtn.onClick.AddListener(OnBackClicked); }
private void OnDisable() { m_BackBtn.onClick.RemoveListener(OnBackClicked); }
/// <summary>
/// Deactivating the object triggers OnDisable, which detaches this handler.
/// </summary>
private void OnBackClicked() { base.gameObject.SetActive(false); }
}
