// Stand-in for Unity's built-in components as plain state: rendering, animation, particles,
// audio, text fonts and 2D physics. Nothing is drawn, played or simulated.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Holds component state as plain fields that change only through the calls shown, with no
    /// clock behind them, so a playing AudioSource reports isPlaying until Stop, unlike Unity,
    /// where it turns false once a non-looping clip ends.
    /// </summary>
    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

    public struct CharacterInfo
    {
        public int advance;
    }

    /// <summary>Every character advances by the font size.</summary>
    public class Font : Object
    {
        public void RequestCharactersInTexture(string characters, int size, FontStyle style) { }

        /// <summary>
        /// Always true, unlike Unity, which gives false for a character not yet in the font
        /// texture.
        /// </summary>
        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size, FontStyle style)
        {
            info = new CharacterInfo { advance = size };
            return true;
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
        public Vector2 size = Vector2.one;
    }

    public class TrailRenderer : Renderer
    {
        public int positionCount { get; set; }

        public void Clear()
        {
            positionCount = 0;
        }
    }

    public class ParticleSystem : Component
    {
        public float startDelay { get; set; }
    }

    public struct AnimatorStateInfo
    {
        internal string state;

        public bool IsName(string name) { return state == name; }
    }

    /// <summary>Play remembers the state; nothing animates.</summary>
    public class Animator : Behaviour
    {
        string state = "";

        public void Play(string stateName)
        {
            state = stateName;
        }

        public void Rebind()
        {
            state = "";
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo { state = state };
        }
    }

    public class AnimationClip : Object
    {
        public float length;
    }

    public class AnimationState
    {
        public float length;

        public static implicit operator bool(AnimationState s) { return s != null; }
    }

    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        public void AddClip(AnimationClip clip, string newName)
        {
            states[newName] = new AnimationState { length = clip.length };
        }

        public AnimationState this[string name]
        {
            get { return states.TryGetValue(name ?? "", out AnimationState s) ? s : null; }
        }
    }

    public enum AudioRolloffMode { Logarithmic, Linear, Custom }

    /// <summary>Play sets isPlaying; Stop clears it.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool loop;
        public bool playOnAwake = true;
        public AudioRolloffMode rolloffMode;
        public float delay { get; private set; }
        public bool isPlaying { get; private set; }

        public void Play()
        {
            delay = 0f;
            isPlaying = true;
        }

        public void PlayDelayed(float d)
        {
            delay = d;
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    /// <summary>Not simulated: a force adds to the velocity.</summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        public void AddForce(Vector2 force)
        {
            // Mass and time step are ignored, unlike Unity's default force mode.
            velocity += force;
        }
    }

    /// <summary>Made by the host, which sends OnCollisionEnter2D itself.</summary>
    public class Collision2D
    {
        public Collision2D(GameObject other)
        {
            gameObject = other;
        }

        public GameObject gameObject { get; private set; }
        public Transform transform { get { return gameObject.transform; } }
    }

    public class CanvasGroup : Component
    {
        public float alpha = 1f;
    }
}
