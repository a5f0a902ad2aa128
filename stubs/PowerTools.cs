// Stand-in for Powerhoof's PowerTools sprite animator (PowerTools.SpriteAnim). Nothing is drawn,
// so playing a clip steps no frames.
using UnityEngine;

namespace PowerTools
{
    public class SpriteAnim : MonoBehaviour
    {
        public void Play(AnimationClip anim, float speed = 1f) { }
    }
}
