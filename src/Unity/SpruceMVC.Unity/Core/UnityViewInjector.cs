/*
 * Attaches a created view to a Unity scene object. Each request carries a target Transform. Inject
 * asks the subclass for the life-cycle component on that target and stores the view in its View
 * property.
 */
using CYDAVIK.SpruceMVC.Interfaces;
using CYDAVIK.SpruceMVC.Unity.Interfaces;
using UnityEngine;

namespace CYDAVIK.SpruceMVC.Unity.Interfaces
{
    public interface IUnityMvcRequest : IMvcRequest
    {
        Transform Target { get; }
    }

    public interface IUnityMvcRequestFactory
    {
    }

    public interface IUnityLifeCycleComponent
    {
        object View { get; set; }
    }

    public interface IUnityViewInjector
    {
        void Inject(IUnityMvcRequest unityMvcRequest, object view);
    }
}

namespace CYDAVIK.SpruceMVC.Unity.Core
{
    public class UnityMvcRequestFactory : IUnityMvcRequestFactory
    {
    }

    public class UnityLifeCycleComponent : MonoBehaviour, IUnityLifeCycleComponent
    {
        public object View { get; set; }
    }

    public abstract class UnityViewInjector : IUnityViewInjector
    {
        public void Inject(IUnityMvcRequest unityMvcRequest, object view)
        {
            GetUnityLifeCycleComponent(unityMvcRequest.Target).View = view;
        }

        /// <summary>
        /// Subclasses find or add the component on the target; if they return null, Inject throws a
        /// NullReferenceException.
        /// </summary>
        protected abstract IUnityLifeCycleComponent GetUnityLifeCycleComponent(Transform target);
    }
}
