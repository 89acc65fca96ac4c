/*
 * Plain C# wrapper that gives a bound GameObject hooks like a MonoBehaviour: SetTransform stores
 * the object and then runs Awake, OnEnable, Start and Initialize immediately, in that order.
 * GetComponent reads from the bound object, so SetTransform must run first.
 */
using UnityEngine;
using System;

namespace MMLib.UI
{
    public class DecorateMono
    {
        public GameObject gameObject;
        public Transform transform;

        public virtual void SetTransform(GameObject monoGO)
        {
            gameObject = monoGO;
            transform = gameObject.transform;
            this.Awake();
            this.OnEnable();
            this.Start();
            this.Initialize();
        }

        protected virtual void Awake() { }
        protected virtual void OnEnable() { }
        protected virtual void Start() { }
        protected virtual void Initialize() { }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        public T Instantiate<T>(T original, Transform parent) where T : UnityEngine.Object
        {
            return UnityEngine.Object.Instantiate(original, parent);
        }

        public T Instantiate<T>(GameObject prefab, Transform parent = null) where T : DecorateMono, new()
        {
            T item = new T();
            GameObject instance = UnityEngine.Object.Instantiate(prefab) as GameObject;
            // The hooks run here, before the parent is set below, so code in them sees the clone
            // unparented; SetParent then keeps its world position.
            item.SetTransform(instance);
            if (parent != null)
            {
                instance.transform.SetParent(parent);
            }
            return item;
        }
    }
}
