// Stand-in for the Spine runtime (Spine, Spine.Unity): a SkeletonGraphic component whose
// AnimationState plays named animations on tracks by time only. There is no skeleton data and
// nothing is drawn: every animation lasts AnimationState.DefaultDuration seconds of game time,
// and Complete is raised from the component's Update when a track's animation reaches its end
// (every cycle for a looping track, once for a non-looping one, which then holds its last frame).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Spine
{
    /// <summary>An animation by name. Its length is AnimationState.DefaultDuration.</summary>
    public class Animation
    {
        public string Name { get; }
        public float Duration { get; }
        public Animation(string name, float duration) { Name = name; Duration = duration; }
    }

    /// <summary>One animation playing on one track.</summary>
    public class TrackEntry
    {
        public int TrackIndex { get; internal set; }
        public Animation Animation { get; internal set; }
        public bool Loop { get; set; }
        /// <summary>Seconds since the animation started on its track.</summary>
        public float TrackTime { get; set; }
        internal int completedCycles;
    }

    public class AnimationState
    {
        /// <summary>How long every animation lasts, since the stand-in has no skeleton data.</summary>
        public static float DefaultDuration = 1f;

        public delegate void TrackEntryDelegate(TrackEntry trackEntry);
        /// <summary>Raised when a track's animation reaches its end (each cycle when looping).</summary>
        public event TrackEntryDelegate Complete;

        readonly List<TrackEntry> tracks = new List<TrackEntry>();
        internal object owner;

        /// <summary>Starts the named animation on a track, replacing what played there.</summary>
        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            var entry = new TrackEntry { TrackIndex = trackIndex, Animation = new Animation(animationName, DefaultDuration), Loop = loop };
            while (tracks.Count <= trackIndex) tracks.Add(null);
            tracks[trackIndex] = entry;
            return entry;
        }

        /// <summary>The entry playing on a track, or null.</summary>
        public TrackEntry GetCurrent(int trackIndex) => trackIndex < tracks.Count ? tracks[trackIndex] : null;

        public void ClearTracks() => tracks.Clear();

        /// <summary>Advances every track and raises Complete for those that reached an end.</summary>
        public void Update(float delta)
        {
            foreach (var entry in tracks.ToArray())
            {
                if (entry == null) continue;
                entry.TrackTime += delta;
                float duration = entry.Animation.Duration;
                int cycles = duration <= 0f ? 1 : (int)(entry.TrackTime / duration);
                if (!entry.Loop) cycles = Math.Min(cycles, 1);
                while (entry.completedCycles < cycles)
                {
                    entry.completedCycles++;
                    // A handler may replace or clear the track; later cycles of a replaced entry are dropped.
                    if (GetCurrent(entry.TrackIndex) != entry) break;
                    Complete?.Invoke(entry);
                }
            }
        }
    }

    public class Skeleton
    {
        /// <summary>Puts bones and slots back in their setup pose; there are none here.</summary>
        public void SetToSetupPose() { }
    }
}

namespace Spine.Unity
{
    /// <summary>A Spine skeleton drawn in the UI. Its Update advances the AnimationState by Time.deltaTime.</summary>
    public class SkeletonGraphic : MonoBehaviour
    {
        Spine.AnimationState state;
        Skeleton skeleton;

        /// <summary>The animation state of this component.</summary>
        public Spine.AnimationState AnimationState { get { Own(); return state; } }
        /// <summary>The skeleton of this component.</summary>
        public Skeleton Skeleton { get { Own(); return skeleton; } }

        // A copy made by Instantiate shares the original's plain fields, so each component makes its own.
        void Own()
        {
            if (state != null && ReferenceEquals(state.owner, this)) return;
            state = new Spine.AnimationState { owner = this };
            skeleton = new Skeleton();
        }

        void Update() => AnimationState.Update(Time.deltaTime);
    }
}
