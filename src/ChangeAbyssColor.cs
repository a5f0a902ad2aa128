/*
 * Fades the abyss sprite's color toward a new target when a land transition message arrives.
 * InitColor must run first, since it caches the SpriteRenderer and applies the current stage's
 * color. Update advances the fade only while the game is running.
 */
using MineNix;
using UnityEngine;

public class ChangeAbyssColor : MonoBehaviour
{
	private MainPlayerCtrl player;

	private Color fromColor;

	private Color toColor;

	private float progress;

	private bool isChanging;

	private SpriteRenderer spriteRenderer;

	private float speed = 1f;

	public void InitColor(MainPlayerCtrl mainPlayer)
	{
		player = mainPlayer;
		spriteRenderer = base.gameObject.GetComponent<SpriteRenderer>();
		int num = ManagerLocator.DataStore.GetModule<ChapterProgressManager>().CurrentStage;
		Color color = Singleton<ConfigTable9>.Instance.GetStage(num).AbyssColor;
		spriteRenderer.color = color;
		isChanging = false;
		// Color.clear marks that no fade target has been set yet, which GetAbyssColor relies on.
		toColor = Color.clear;
	}

	public void SetAbyssColor(Color color)
	{
		spriteRenderer.color = color;
	}

	public Color GetAbyssColor()
	{
		// Once a target exists, this returns it even mid-fade, giving the color the abyss is
		// heading to.
		if (toColor != Color.clear)
		{
			return toColor;
		}
		return spriteRenderer.color;
	}

	private void Start()
	{
		ManagerBase<MessageManager>.Instance().Register(GameEventId.Land_IsTransition, OnLandTransition);
	}

	private void OnDisable()
	{
		ManagerBase<MessageManager>.Instance().Remove(GameEventId.Land_IsTransition, OnLandTransition);
	}

	private void Update()
	{
		// The fade advances only while TimeMgr state is gameStart, so it holds its place while the
		// game is not running.
		if (isChanging && ManagerBase<TimeMgr>.Instance().State == GameStateEvent.gameStart)
		{
			progress += Time.deltaTime * speed;
			UpdateColorLerp();
		}
	}

	private void UpdateColorLerp()
	{
		spriteRenderer.color = Color.Lerp(fromColor, toColor, progress);
		// Color.Lerp clamps its factor, so progress overshooting 1 still lands exactly on toColor.
		if (progress >= 1f)
		{
			isChanging = false;
		}
	}

	private void OnLandTransition(object data)
	{
		Color neweColor = ((GameLandCtrl)data).m_AbyssColor;
		progress = 0f;
		float moveSpeed = player.MoveCtrl.MoveSpeed;
		OnWillChangeColor(neweColor, moveSpeed);
	}

	public void OnWillChangeColor(Color newColor, float speedScale = 1f)
	{
		// For a move speed of 5, progress grows 0.4 per second, so the fade lasts 2.5 seconds.
		speed = speedScale * 0.08f;
		fromColor = spriteRenderer.color;
		toColor = newColor;
		isChanging = true;
	}
}
