// Stand-in for UnityEngine's Animation: named clips and the wrap mode (nothing is animated).
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode { Once = 1, Loop = 2 }

    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();

        public WrapMode wrapMode { get; set; }

        public void AddClip(AnimationClip clip, string newName) => clips[newName] = clip;
        public AnimationClip GetClip(string name) => clips.TryGetValue(name, out AnimationClip c) ? c : null;

        // True when there is a clip to play.
        public bool Play() => clips.Count > 0;
        public bool Play(string animation) => clips.ContainsKey(animation);
    }
}
