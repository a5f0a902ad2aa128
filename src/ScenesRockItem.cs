/*
 * Handles a rock's death: plays its animation and sound, attaches a pooled stone effect, disables
 * its collider, and reports a broken rock to battle-task listeners.
 */
using UnityEngine;

public class ScenesRockItem : ScenesItemBase
{
	private void OnDisable()
	{
		// Turns back on the collider that SelfDead switches off, so the rock collides again when
		// re-enabled.
		base.gameObject.GetComponent<PolygonCollider2D>().enabled = true;
	}
	public override void SelfDead()
	{
		base.SelfDead();
		base.transform.GetChild(0).GetComponent<Animator>().SetTrigger("triDead");
		MineNix.VoiceManager.Instance().ShowShort(1023);
		Transform transform = PoolCtrl.Instance().ShowObj("GamePrefab/ResEffect/stone-boomboom3");
		transform.SetParent(base.transform);
		transform.localPosition = Vector3.zero;
		base.gameObject.GetComponent<PolygonCollider2D>().enabled = false;
		if (ManagerLocator.CatalogAccess.CLLLMCBPFHA())
		{
			int dNGMLLBJFFN = ManagerLocator.CatalogAccess.BFDJFMHMALO.DNGMLLBJFFN;
			ManagerLocator.CatalogAccess.OAIJHOEKEFB(dNGMLLBJFFN);
		}
		TypedObjectPair message = new TypedObjectPair(AchievementKind.breakRock, null);
		MineNix.MessageManager.Instance().SendMessage(GameEventId.Event_BattleTask, message);
		// The effect is removed after half a second.
		UnityAPITool.AddComt<DelayDespawn>(transform.gameObject).DelayTime(transform, 0.5f);
	}
}
