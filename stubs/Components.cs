// Stand-in for Unity's built-in components and assets (Animator, AudioSource, Rigidbody2D, Camera,
// Sprite, AudioClip, AnimationClip). No animation, sound or physics runs: each keeps what it is told
// for the host to read, and the camera maps screen points to the world.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class AnimationClip : Object { }

    public struct AnimatorClipInfo
    {
        internal AnimatorClipInfo(AnimationClip clip)
        {
            this.clip = clip;
        }

        public AnimationClip clip { get; }
    }

    /// <summary>Starts in state "Idle"; Play sets the state that the current clip is named after.</summary>
    public partial class Animator : Component
    {
        internal string state = "Idle";
        internal readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        public void Play(string stateName)
        {
            state = stateName;
        }

        public void SetInteger(string name, int value)
        {
            parameters[name] = value;
        }

        public void SetBool(string name, bool value)
        {
            parameters[name] = value;
        }

        public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex) =>
            new[] { new AnimatorClipInfo(new AnimationClip { name = state }) };
    }

    /// <summary>Records the clips it is asked to play.</summary>
    public partial class AudioSource : Component
    {
        internal readonly List<AudioClip> played = new List<AudioClip>();

        public void PlayOneShot(AudioClip clip)
        {
            played.Add(clip);
        }
    }

    /// <summary>Only stores its velocity: there is no physics.</summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }
    }

    /// <summary>Orthographic, size 5: the screen's height is 10 world units.</summary>
    public class Camera : Component
    {
        public static Camera main { get; internal set; }

        /// <summary>From the world point under the screen point, in the camera's plane, along +z.</summary>
        public Ray ScreenPointToRay(Vector3 pos)
        {
            float unit = 10f / Screen.height;
            Vector3 eye = transform.position;
            Vector3 origin = new Vector3(eye.x + (pos.x - Screen.width / 2f) * unit, eye.y + (pos.y - Screen.height / 2f) * unit, eye.z);
            return new Ray(origin, new Vector3(0, 0, 1));
        }
    }
}
