/*
 * Builds views the same way the base strategy does, then runs them through the Unity view injector
 * when the request is a Unity request. Both overloads follow the same steps and return the view
 * either way.
 */
using CYDAVIK.KrakenIoc.Core.V1.Interfaces;
using CYDAVIK.SpruceMVC.Interfaces;
using CYDAVIK.SpruceMVC.KrakenIoc.Core;
using CYDAVIK.SpruceMVC.Unity.Interfaces;

namespace CYDAVIK.SpruceMVC.Unity.KrakenIoc.Core
{
    public class UnityViewStrategy : ViewStrategy
    {
        private IUnityViewInjector _unityViewInjector;

        public UnityViewStrategy(IContainer container, IUnityViewInjector unityViewInjector) : base(container)
        {
            _unityViewInjector = unityViewInjector;
        }

        public override TView Create<TView>(IMvcRequest spruceRequest)
        {
            TView view = base.Create<TView>(spruceRequest);
            // The as-cast yields null for a request that is not an IUnityMvcRequest, and for a
            // null request; in that case the view is returned without injection.
            IUnityMvcRequest unityMvcRequest =  spruceRequest as IUnityMvcRequest;
            if (unityMvcRequest != null)
            {
                _unityViewInjector.Inject(unityMvcRequest, view);
            }

            return view;
        }

        public override TView Create<TView, TModel>(IMvcRequest spruceRequest)
        {
            // Same steps as the single-type overload, with the model type passed on to the base.
            TView view = base.Create<TView, TModel>(spruceRequest);
            IUnityMvcRequest unityMvcRequest =  spruceRequest as IUnityMvcRequest;
            if (unityMvcRequest != null)
            {
                _unityViewInjector.Inject(unityMvcRequest, view);
            }

            return view;
        }
    }
}
