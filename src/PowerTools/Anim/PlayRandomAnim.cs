/*
 * Plays a clip from m_anims on the first SpriteAnim found on this object or its children, picked
 * at random on start or by index through the public methods. The methods differ only in whether
 * inactive children are searched, whether index 0 is allowed and the number passed with the clip;
 * a missing SpriteAnim or an out-of-range index does nothing.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace PowerTools.Anim
{
	public class PlayRandomAnim : MonoBehaviour
	{
		public AnimationClip[] m_anims;

		public void PlayClipFromOneWithInactive(int index)
		{
			SpriteAnim spriteAnim = GetComponentInChildren<SpriteAnim>(true);
			if (spriteAnim != null && index >= 1 && index < m_anims.Length)
			{
				spriteAnim.Play(m_anims[index], 358f);
			}
		}

		public void PlayClipFromZeroMedium(int index)
		{
			SpriteAnim spriteAnim = GetComponentInChildren<SpriteAnim>(true);
			if (spriteAnim != null && index >= 0 && index < m_anims.Length)
			{
				spriteAnim.Play(m_anims[index], 841f);
			}
		}

		public void PlayClipFromOneActiveOnly(int index)
		{
			// Passing false skips inactive children, unlike the other methods.
			SpriteAnim spriteAnim = GetComponentInChildren<SpriteAnim>(false);
			if (spriteAnim != null && index >= 1 && index < m_anims.Length)
			{
				spriteAnim.Play(m_anims[index], 176f);
			}
		}

		public void PlayClipFromZeroLong(int index)
		{
			SpriteAnim spriteAnim = GetComponentInChildren<SpriteAnim>(true);
			if (spriteAnim != null && index >= 0 && index < m_anims.Length)
			{
				spriteAnim.Play(m_anims[index], 1677f);
			}
		}

		public void PlayClipFromZeroGentle(int index)
		{
			SpriteAnim spriteAnim = GetComponentInChildren<SpriteAnim>(true);
			if (spriteAnim != null && index >= 0 && index < m_anims.Length)
			{
				spriteAnim.Play(m_anims[index], 91f);
			}
		}

		private void Start()
		{
			// The integer Range excludes its upper bound, so three clips give index 0, 1 or 2; an
			// empty array gives 0, which SetClip rejects.
			SetClip(UnityEngine.Random.Range(0, m_anims.Length));
		}

		public void SetClip(int initialIndex)
		{
			SpriteAnim spriteAnim = GetComponentInChildren<SpriteAnim>(true);
			if (spriteAnim != null && initialIndex >= 0 && initialIndex < m_anims.Length)
			{
				spriteAnim.Play(m_anims[initialIndex], 1f);
			}
		}
	}
}
