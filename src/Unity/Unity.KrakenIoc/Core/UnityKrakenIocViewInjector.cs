/*
 * Gets the injector's lifecycle component by asking the container for one rather than creating it
 * here.
 */
using CYDAVIK.KrakenIoc.Core.V1.Interfaces;
using CYDAVIK.SpruceMVC.Unity.Core;
using CYDAVIK.SpruceMVC.Unity.Interfaces;
using UnityEngine;

namespace CYDAVIK.SpruceMVC.Unity.KrakenIoc.Core
{
    public class UnityKrakenIocViewInjector : UnityViewInjector
    {
        private IContainer _container;

        public UnityKrakenIocViewInjector(IContainer container)
        {
            _container = container;
        }

        protected override IUnityLifeCycleComponent GetUnityLifeCycleComponent(Transform target)
        {
            // The target's GameObject is passed to Resolve as an argument, so the container
            // receives the object the view sits on.
            return _container.Resolve<IUnityLifeCycleComponent>(target.gameObject);
        }
    }
}
