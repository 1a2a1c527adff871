/*
 * Lists screen identifiers, numbered implicitly from zero in the order written.
 */
namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.View
{
    public enum TelasConfiguracaoVeiculoGuia
    {
        /// <summary>
        /// Value zero, so an unset field of this type reads as Nenhum.
        /// </summary>
        Nenhum,
        TelaConfVeiculoVeiculo,
        TelaConfBarraDeLuzVeiculo,
        TelaDadosRelatorio,
        TelaListaAlarmes,     
    }
}
