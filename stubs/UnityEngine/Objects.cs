// Stand-in for the Unity engine: scene objects and their components, only the members the game's scripts call.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0);
        }

        public static void Destroy(Object obj, float t)
        {
            // Only a GameObject can be destroyed here, and a component passed in fails the cast,
            // unlike Unity, which removes just that component.
            Host.Destroys.Add(new KeyValuePair<GameObject, float>((GameObject)obj, Time.time + t));
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Component component = original as Component;
            GameObject source = component != null ? component.gameObject : (GameObject)original;
            GameObject clone = new GameObject { name = source.name + "(Clone)" };
            clone.transform.localScale = source.transform.localScale;
            // The rotation argument is ignored, unlike Unity, which gives it to the clone.
            clone.transform.position = position;
            foreach (Component c in source.components)
            {
                if (c is Transform)
                {
                    continue;
                }
                Component copy = (Component)c.MemberwiseClone();
                copy.gameObject = clone;
                MonoBehaviour behaviour = copy as MonoBehaviour;
                if (behaviour != null)
                {
                    behaviour._awoken = behaviour._started = false;
                }
                clone.components.Add(copy);
            }
            return component != null ? (Object)clone.components.Find(c => c.GetType() == component.GetType()) : clone;
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        public Transform transform;

        public GameObject()
        {
            transform = AddComponent<Transform>();
            Host.Objects.Add(this);
        }

        public Renderer renderer
        {
            get { return GetComponent<Renderer>(); }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            Host._constructing = true;
            T component = new T();
            Host._constructing = false;
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)components.Find(c => c is T);
        }

        public static GameObject Find(string name)
        {
            return Host.Objects.Find(o => o.name == name);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public Renderer renderer
        {
            get { return gameObject.renderer; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool _awoken;
        internal bool _started;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public void Translate(Vector3 translation)
        {
            position = position + translation;
        }
    }

    public class Renderer : Component
    {
        public Material material;
    }

    public class Collider : Component
    {
    }

    public class Material : Object
    {
        public Vector2 mainTextureOffset;
        public Vector2 mainTextureScale;
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class GUISkin : Object
    {
    }

    public class GUIText : Behaviour
    {
        public string text;
    }

    public class GUITexture : Behaviour
    {
        public Rect pixelInset;
    }

    public class AudioSource : Behaviour
    {
        public void Play()
        {
            if (enabled)
            {
                Host.Sounds.Add(gameObject.name);
            }
        }
    }

    public class Camera : Behaviour
    {
        public float aspect;

        public static Camera main
        {
            // Returns the first object with a Camera, unlike Unity, which looks for the MainCamera
            // tag; with no camera this throws instead of giving null.
            get { return Host.Objects.Find(o => o.GetComponent<Camera>() != null).GetComponent<Camera>(); }
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            // A fixed mapping that ignores the camera's position and projection, unlike Unity.
            return new Vector3((position.x + 8) * 80, (position.y + 4.5f) * 80, position.z + 10);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return new Vector3(position.x / 80 - 8, position.y / 80 - 4.5f, position.z - 10);
        }
    }
}
