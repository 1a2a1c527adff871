// Stand-in for the maker's container builder; it hands on to Microsoft.Extensions.DependencyInjection.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Framework.Infraestrutura.ServiceLocatorUtil;

namespace Solribex.Infraestrutura.Dependency
{
    public class ContainerRegistration
    {
        private readonly List<Type> abstracoes = new();

        public ContainerRegistration(Type tipo, ServiceLifetime tempoDeVida)
        {
            Tipo = tipo;
            TempoDeVida = tempoDeVida;
        }

        public Type Tipo { get; }

        public ServiceLifetime TempoDeVida { get; }

        /// <summary>Also registers the type under its base classes and interfaces.</summary>
        public ContainerRegistration WithAbstractions()
        {
            for (var tipo = Tipo.BaseType; tipo != null && tipo != typeof(object); tipo = tipo.BaseType)
            {
                abstracoes.Add(tipo);
            }

            abstracoes.AddRange(Tipo.GetInterfaces());
            return this;
        }

        internal void Registrar(IServiceCollection servicos)
        {
            servicos.Add(new ServiceDescriptor(Tipo, sp => ServiceLocator.Criar(sp, Tipo), TempoDeVida));
            foreach (var abstracao in abstracoes.Distinct())
            {
                servicos.Add(new ServiceDescriptor(abstracao, sp => sp.GetRequiredService(Tipo), TempoDeVida));
            }
        }
    }

    public class ImmutableContainerBuilder
    {
        private readonly IReadOnlyList<ContainerRegistration> registros;

        public ImmutableContainerBuilder(IEnumerable<ContainerRegistration> registros)
        {
            this.registros = registros.ToList();
        }

        public static ContainerRegistration CreateTransient<T>() => new(typeof(T), ServiceLifetime.Transient);

        public static ContainerRegistration CreateSingleton<T>() => new(typeof(T), ServiceLifetime.Singleton);

        public void Registrar(IServiceCollection servicos)
        {
            foreach (var registro in registros)
            {
                registro.Registrar(servicos);
            }
        }
    }
}
