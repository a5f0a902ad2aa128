// Stand-in for Powerhoof's PowerTools sprite animator (PowerTools.SpriteAnim): it remembers which
// clip was asked to play and at what speed. Nothing is drawn, so no frames are stepped.
using UnityEngine;

namespace PowerTools
{
    public class SpriteAnim : MonoBehaviour
    {
        /// <summary>The clip last played, or null.</summary>
        public AnimationClip Clip { get; private set; }
        /// <summary>The playback speed last asked for.</summary>
        public float Speed { get; private set; } = 1f;
        public bool IsPlaying => Clip != null;

        /// <summary>Plays a clip from its start at the given speed.</summary>
        public void Play(AnimationClip anim, float speed = 1f)
        {
            Clip = anim;
            Speed = speed;
        }
    }
}
