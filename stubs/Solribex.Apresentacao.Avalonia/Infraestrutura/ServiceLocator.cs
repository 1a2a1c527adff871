// Stand-in for the maker's service locator: the container the host built, for the screen bases.
using System;
using Microsoft.Extensions.DependencyInjection;

namespace Solribex.Framework.Infraestrutura.ServiceLocatorUtil
{
    public static class ServiceLocator
    {
        public static IServiceProvider? Atual { get; set; }

        public static T? Resolver<T>() where T : class => Atual?.GetService<T>();
    }
}
