/*
 * Binds services and strategies into a container and provides a view strategy backed by that
 * container. SetupBindings registers services before strategies, and subclasses must supply the
 * strategy bindings. ViewStrategy resolves a view straight from the container, or resolves a model
 * and passes it to the view's constructor.
 */
using System;
using CYDAVIK.KrakenIoc.Core.V1.Interfaces;
using CYDAVIK.SpruceMVC.Interfaces;

namespace CYDAVIK.SpruceMVC.KrakenIoc.Core
{
    public abstract class SpruceMvcKrakenIocBootstrap
    {
        public virtual void SetupBindings(IContainer container)
        {
            // Services go first so that strategy bindings added next can rely on them.
            SetupServices(container);
            SetupStrategies(container);
        }

        protected virtual void SetupServices(IContainer container)
        {
        }

        protected abstract void SetupStrategies(IContainer container);
    }

    public class ControllerStrategy : IControllerStrategy
    {
    }

    public class ViewStrategy : IViewStrategy
    {
        private IContainer _container;

        public ViewStrategy(IContainer container)
        {
            _container = container;
        }

        public virtual TView Create<TView>(IMvcRequest spruceRequest)
        {
            return _container.Resolve<TView>();
        }

        public virtual TView Create<TView, TModel>(IMvcRequest spruceRequest)
        {
            // TView needs a public constructor that takes one argument the resolved TModel fits,
            // or Activator throws.
            return (TView)Activator.CreateInstance(typeof(TView), _container.Resolve<TModel>());
        }
    }
}
