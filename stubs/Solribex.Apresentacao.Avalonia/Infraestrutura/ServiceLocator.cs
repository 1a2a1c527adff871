// Stand-in for the maker's service locator: the container the host built, for the screen bases.
using System;
using Microsoft.Extensions.DependencyInjection;

namespace Solribex.Framework.Infraestrutura.ServiceLocatorUtil
{
    public static class ServiceLocator
    {
        [ThreadStatic]
        private static IServiceProvider? emCriacao;

        public static IServiceProvider? Atual { get; set; }

        /// <summary>While the container creates a type, what that type resolves comes from the same container.</summary>
        public static object Criar(IServiceProvider servicos, Type tipo)
        {
            var anterior = emCriacao;
            emCriacao = servicos;
            try
            {
                return ActivatorUtilities.CreateInstance(servicos, tipo);
            }
            finally
            {
                emCriacao = anterior;
            }
        }

        public static T? Resolver<T>() where T : class => (emCriacao ?? Atual)?.GetService<T>();
    }
}
