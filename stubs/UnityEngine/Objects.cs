// Stand-in for the Unity engine: game objects and the components that the scripts use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public int layer;
        public readonly Transform transform = new Transform();
        internal readonly List<Component> components = new List<Component>();
        private bool active = true;

        // The new object belongs to the running scene.
        public GameObject(string name)
        {
            this.name = name;
            PlayerLoop.scene.Add(this);
        }

        // False once the object is set inactive or its scene has ended.
        public bool activeInHierarchy => active && PlayerLoop.scene.Contains(this);

        public Rigidbody2D rigidbody2D => (Rigidbody2D)GetComponent(typeof(Rigidbody2D));

        public void SetActive(bool value) { active = value; }

        public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        // Calls the named method on each behaviour of an active object; one that returns
        // IEnumerator runs as a coroutine.
        public void SendMessage(string methodName, object value = null)
        {
            if (activeInHierarchy)
                foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
                    PlayerLoop.Call(behaviour, methodName, value);
        }
    }

    // Objects here have no parents, so the local position is the position.
    public class Transform
    {
        public Vector3 position { get; set; }
        public Vector3 localPosition { get => position; set => position = value; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
        public Vector3 eulerAngles { get; private set; }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            eulerAngles = new Vector3(Wrap(eulerAngles.x + xAngle), Wrap(eulerAngles.y + yAngle), Wrap(eulerAngles.z + zAngle));
        }

        private static float Wrap(float angle) => (angle % 360 + 360) % 360;
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine) { PlayerLoop.StartCoroutine(this, routine); }
    }

    public class SpriteRenderer : Component
    {
        public Color color { get; set; } = new Color(1, 1, 1, 1);
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }
        public float angularVelocity { get; set; }
        public float gravityScale { get; set; } = 1;
    }

    public class Collider2D : Component { }
}
