/*
 * A view strategy builds a view for a request, either on its own or around a model type.
 */
namespace CYDAVIK.SpruceMVC.Interfaces
{
    public interface IMvcRequest
    {
    }

    public interface IControllerStrategy
    {
    }

    public interface IViewStrategy
    {
        TView Create<TView>(IMvcRequest spruceRequest);

        TView Create<TView, TModel>(IMvcRequest spruceRequest);
    }
}
