// Stands in for Unity's engine and for KrakenIoc, with the members this project calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class MonoBehaviour { }

    /// <summary>
    /// Here this is a settable field; in Unity, gameObject is a read-only property.
    /// </summary>
    public class Transform { public GameObject gameObject; }

    public class GameObject
    {
        private readonly List<object> _components = [];
        public T GetComponent<T>() => _components.OfType<T>().FirstOrDefault();
        /// <summary>
        /// This builds any type with Activator and stores it in a list, unlike Unity, which
        /// requires a Component type and attaches the component itself.
        /// </summary>
        public object AddComponent(Type type) { object component = Activator.CreateInstance(type); _components.Add(component); return component; }
    }
}

namespace CYDAVIK.KrakenIoc.Core.V1.Interfaces
{
    public interface IContainer { IBinding Bind<T>(); T Resolve<T>(object target = null); }

    public interface IBinding { IBinding To<T>(); void AsSingleton(); }

    public class Binding : IBinding
    {
        public Type Type;
        public bool Singleton;
        public object Instance;
        public IBinding To<T>() { Type = typeof(T); return this; }
        public void AsSingleton() => Singleton = true;
    }

    public class Container : IContainer
    {
        private readonly Dictionary<Type, Binding> _bindings = [];

        public IBinding Bind<T>() => _bindings[typeof(T)] = new Binding { Type = typeof(T) };

        public T Resolve<T>(object target = null) => (T)Resolve(typeof(T), target);

        private object Resolve(Type type, object target)
        {
            if (type == typeof(IContainer)) return this;
            if (!_bindings.TryGetValue(type, out Binding binding)) binding = new Binding { Type = type };
            if (binding.Instance != null) return binding.Instance;
            object instance = target is UnityEngine.GameObject gameObject ? gameObject.AddComponent(binding.Type)
                : binding.Type.GetConstructors()[0].Invoke(binding.Type.GetConstructors()[0].GetParameters().Select(p => Resolve(p.ParameterType, null)).ToArray());
            if (binding.Singleton) binding.Instance = instance;
            return instance;
        }
    }
}
