/*
 * Builds a container through the Unity bootstrap and checks that its view strategy makes a
 * model-wrapping view and that the view ends up on the request target's life-cycle component. The
 * test class itself acts as the request.
 */
#:package xunit.v3@3.2.2
#:project ../src
using CYDAVIK.KrakenIoc.Core.V1.Interfaces;
using CYDAVIK.SpruceMVC.Interfaces;
using CYDAVIK.SpruceMVC.Unity.Interfaces;
using CYDAVIK.SpruceMVC.Unity.KrakenIoc.Core;
using UnityEngine;
using Xunit;

public class UnityViewTests : IUnityMvcRequest
{
    public Transform Target { get; } = new Transform { gameObject = new GameObject() };

    [Fact]
    public void InjectsViewsIntoTheTarget()
    {
        Container container = new Container();
        new SpruceMvcUnityKrakenIocBootstrap().SetupBindings(container);
        IViewStrategy strategy = container.Resolve<IViewStrategy>();
        // Tuple<object> has a one-argument constructor, so the resolved model becomes Item1.
        Tuple<object> view = strategy.Create<Tuple<object>, object>(this);
        Assert.NotNull(view.Item1);
        Assert.Same(view, Target.gameObject.GetComponent<IUnityLifeCycleComponent>().View);
        // The single-type Create is expected to return a view even when the request is null.
        Assert.NotNull(strategy.Create<object>(null));
    }
}
