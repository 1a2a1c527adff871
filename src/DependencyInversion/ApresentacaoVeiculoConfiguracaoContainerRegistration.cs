/*
 * Supplies a fixed set of container registrations to an immutable container builder. The
 * constructor hands the base class an iterator that yields one registration per presentation or
 * navigation type, each built with CreateTransient and then WithAbstractions. No registration
 * depends on another, and because the iterator is lazy, the list is produced only when the base
 * enumerates it.
 */
using System.Collections.Generic;
using Solribex.Infraestrutura.Dependency;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.Components;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.View;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.View.Dados;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.View.Gps;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.View.ModuloGuia;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.DependencyInversion;


public class ApresentacaoVeiculoConfiguracaoContainerRegistration : ImmutableContainerBuilder
{
    /// <summary>
    /// GetRegistrations has to be static because it runs as an argument to the base constructor,
    /// before this instance exists.
    /// </summary>
    public ApresentacaoVeiculoConfiguracaoContainerRegistration() : base(GetRegistrations())
    {
    }

    private static IEnumerable<ContainerRegistration> GetRegistrations()
    {
        // Thirteen types are registered here, one per line. To add a type, add a yield line here.
        // A type listed twice is yielded as two registrations.
        yield return CreateTransient<ApresentacaoConfiguracaoVeiculoVeiculo>().WithAbstractions();
        yield return CreateTransient<ApresentacaoConfiguracaoBarraDeLuzVeiculo>().WithAbstractions();
        yield return CreateTransient<ApresentacaoConfiguracaoDadosMapaTrabalho>().WithAbstractions();
        yield return CreateTransient<ApresentacaoConfiguracaoSecaoVeiculo>().WithAbstractions();
        yield return CreateTransient<ApresentacaoRelatorioVeiculo>().WithAbstractions();
        yield return CreateTransient<ApresentacaoMapa>().WithAbstractions();
        yield return CreateTransient<ApresentacaoListaDeAlarmesVeiculoGuia>().WithAbstractions();
        yield return CreateTransient<ApresentacaoSelecaoRelatorios>().WithAbstractions();
        yield return CreateTransient<ApresentacaoTelaSelecaoConfiguracaoVeiculo>().WithAbstractions();
        yield return CreateTransient<ApresentacaoTelaSelecaoConfiguracaoVeiculoGps>().WithAbstractions();
        yield return CreateTransient<ApresentacaoConfiguracaoInformacoesGps>().WithAbstractions();
        yield return CreateTransient<ApresentacaoTelaSelecaoInstalacaoVeiculo>().WithAbstractions();
        yield return CreateTransient<NavegacaoComBarraDireitaGuia3D>().WithAbstractions();
    }
}
