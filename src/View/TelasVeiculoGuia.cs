/*
 * Lists four screen identifiers whose values are fixed explicitly at 0 to 3.
 */
namespace  Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.View
{
   public enum TelasVeiculoGuia
    {
        /// <summary>
        /// Zero, so also the default value.
        /// </summary>
        TelaApresentacaoNavegacaoGuiaMapa2D = 0,
        TelaApresentacaoNavegacaoGuiaMapa3D = 1,
        TelaApresentacaoConfiguracaoGuia = 2,
        TelaApresentacaoOpcoesControlador = 3,
    }
}
