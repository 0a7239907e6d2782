// Stand-in for the Unity engine's built-in components: AudioSource, Animator (bool parameters and
// clips with their events, given by the host), Renderer, SpriteRenderer, Material, Canvas, Sprite,
// and the 2D trigger colliders BoxCollider2D and CircleCollider2D.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public float volume = 1f;
        public bool playOnAwake;
        public bool isPlaying { get; private set; }

        /// <summary>
        /// Play only sets the flag. With no clip, isPlaying stays true until Stop or EnabledChanged
        /// resets it; in Unity it turns false when a non-looping clip ends.
        /// </summary>
        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }

        internal override void EnabledChanged()
        {
            isPlaying = enabled && playOnAwake;
        }
    }

    public class Animator : Behaviour
    {
        class Clip
        {
            public string boolName;
            public float length;
            public Tuple<float, string>[] events;
            public float time = -1;
        }

        Dictionary<string, bool> parameters = new Dictionary<string, bool>();
        List<Clip> clips = new List<Clip>();

        public void SetBool(string name, bool value)
        {
            parameters[name] = value;
        }

        public bool GetBool(string name)
        {
            bool value;
            return parameters.TryGetValue(name, out value) && value;
        }

        // A clip that plays while its bool is true (no bool: the default clip, always), looping at its
        // length, and sends each event's message to this object when its time passes.
        public void AddClip(string boolName, float length, params Tuple<float, string>[] events)
        {
            clips.Add(new Clip { boolName = boolName, length = length, events = events });
        }

        internal void Advance(float deltaTime)
        {
            foreach (Clip clip in clips)
            {
                if (clip.boolName != null && !GetBool(clip.boolName))
                {
                    clip.time = -1;
                    continue;
                }
                float from = clip.time < 0 ? -deltaTime / 2 : clip.time;
                clip.time = Math.Max(clip.time, 0) + deltaTime;
                foreach (Tuple<float, string> e in clip.events)
                {
                    float at = e.Item1 + clip.length * Math.Max(0, (int)Math.Floor((from - e.Item1) / clip.length));
                    for (; at <= clip.time + 1e-4f; at += clip.length)
                        if (at > from + 1e-4f) gameObject.SendMessage(e.Item2);
                }
            }
        }

        internal override Component Clone()
        {
            Animator copy = (Animator)base.Clone();
            copy.parameters = new Dictionary<string, bool>(parameters);
            copy.clips = clips.Select(c => new Clip { boolName = c.boolName, length = c.length, events = c.events }).ToList();
            return copy;
        }
    }

    public class Material
    {
        public Vector2 mainTextureOffset;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();

        internal override Component Clone()
        {
            Renderer copy = (Renderer)base.Clone();
            copy.material = new Material { mainTextureOffset = material.mainTextureOffset };
            return copy;
        }
    }

    public class SpriteRenderer : Renderer
    {
    }

    public class Canvas : Behaviour
    {
    }

    public class Sprite : Object
    {
        /// <summary>
        /// Unity's Sprite has no public constructor and is made through Sprite.Create. This stub
        /// builds one from a name alone.
        /// </summary>
        public Sprite(string name)
        {
            this.name = name;
        }
    }

    public class Collider2D : Behaviour
    {
        public Vector2 offset;

        internal Vector2 center
        {
            get { return (Vector2)transform.position + offset; }
        }

        internal bool Overlaps(Collider2D other)
        {
            BoxCollider2D box = this as BoxCollider2D, otherBox = other as BoxCollider2D;
            // Overlap here uses only size, radius and offset, ignoring the transform's rotation
            // and scale, which Unity's 2D colliders take into account.
            if (box != null && otherBox != null)
                return Mathf.Abs(center.x - other.center.x) * 2 <= box.size.x + otherBox.size.x
                    && Mathf.Abs(center.y - other.center.y) * 2 <= box.size.y + otherBox.size.y;
            if (box == null && otherBox != null) return other.Overlaps(this);
            CircleCollider2D circle = (CircleCollider2D)other;
            Vector2 nearest = center;
            if (box != null)
                nearest = new Vector2(Math.Clamp(circle.center.x, center.x - box.size.x / 2, center.x + box.size.x / 2),
                    Math.Clamp(circle.center.y, center.y - box.size.y / 2, center.y + box.size.y / 2));
            float reach = circle.radius + (box == null ? ((CircleCollider2D)this).radius : 0);
            Vector2 d = circle.center - nearest;
            return d.x * d.x + d.y * d.y <= reach * reach;
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
    }
}
