/*
 * Adds Unity-specific bindings on top of the KrakenIoc bootstrap: a lifecycle component, a request
 * factory, the view injector, and the controller and view strategies.
 */
using CYDAVIK.KrakenIoc.Core.V1.Interfaces;
using CYDAVIK.SpruceMVC.KrakenIoc.Core;
using CYDAVIK.SpruceMVC.Interfaces;
using CYDAVIK.SpruceMVC.Unity.Interfaces;
using CYDAVIK.SpruceMVC.Unity.Core;

namespace CYDAVIK.SpruceMVC.Unity.KrakenIoc.Core
{
    public class SpruceMvcUnityKrakenIocBootstrap : SpruceMvcKrakenIocBootstrap
    {
        public override void SetupBindings(IContainer container)
        {
            base.SetupBindings(container);
            container.Bind<IUnityLifeCycleComponent>().To<UnityLifeCycleComponent>();
        }

        protected override void SetupServices(IContainer container)
        {
            base.SetupServices(container);

            container.Bind<IUnityMvcRequestFactory>().To<UnityMvcRequestFactory>();
            // AsSingleton makes every resolution of IUnityViewInjector share one injector,
            // including the one handed to UnityViewStrategy's constructor.
            container.Bind<IUnityViewInjector>().To<UnityKrakenIocViewInjector>().AsSingleton();
        }

        /// <summary>
        /// Unlike the two overrides above, this one does not call the base method, so both strategy
        /// bindings here are the only ones this method makes.
        /// </summary>
        protected override void SetupStrategies(IContainer container)
        {
            container.Bind<IControllerStrategy>().To<ControllerStrategy>();
            container.Bind<IViewStrategy>().To<UnityViewStrategy>();
        }
    }
}
