// Stand-in for the maker's screen base classes (Preview.UserControl<...>): the screen carries its
// presentation model, which is also its DataContext, and hands the screen's parameter to it.
using System;
using Solribex.Framework.Infraestrutura.ServiceLocatorUtil;

namespace Solribex.Apresentacao.Avalonia.Preview
{
    /// <summary>A screen, as the host sees it: its model type and how it is opened.</summary>
    public interface ITela
    {
        Type TipoModelo { get; }
        object? Modelo { get; }
        void Abrir(object? parametro);
    }

    /// <summary>The screen of a model type; the host looks a screen up by it.</summary>
    public interface ITela<TModel> : ITela
    {
    }

    /// <summary>A presentation model that receives the parameter of its screen when it opens.</summary>
    public interface IModeloTela<in TParam>
    {
        void Abrir(TParam parametro);
    }

    public class UserControl<TModel> : global::Avalonia.Controls.UserControl, ITela<TModel> where TModel : class
    {
        private TModel? modeloApresentacao;

        /// <summary>The model comes from the container when one is set, else it stays null (designer).</summary>
        public UserControl()
        {
            ModeloApresentacao = ServiceLocator.Resolver<TModel>();
        }

        public TModel? ModeloApresentacao
        {
            get => modeloApresentacao;
            set
            {
                modeloApresentacao = value;
                DataContext = value;
            }
        }

        public Type TipoModelo => typeof(TModel);

        public object? Modelo => ModeloApresentacao;

        public virtual void Abrir(object? parametro)
        {
            if (ModeloApresentacao is IModeloTela<Void> modelo)
            {
                modelo.Abrir(default);
            }
        }

        protected virtual void Inicialize()
        {
        }
    }

    public class UserControl<TModel, TParam> : UserControl<TModel> where TModel : class
    {
        public override void Abrir(object? parametro)
        {
            if (ModeloApresentacao is IModeloTela<TParam> modelo)
            {
                modelo.Abrir(parametro is TParam valor ? valor : default!);
            }
        }
    }

    public class UserControl<TModel, TParam, TResult> : UserControl<TModel, TParam> where TModel : class
    {
    }
}
