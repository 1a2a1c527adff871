/*
 * Exposes the vehicle guide's application model, received through the constructor, as a read-only
 * property for the GPS information screen to bind to; it keeps no other state.
 */
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.ModeloAplicacaoControlador.VeiculoGuia;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.GPS
{
    public class ModeloApresentacaoConfiguracaoInformacoesGpsVeiculo : Notificador
    {
        public ModeloApresentacaoConfiguracaoInformacoesGpsVeiculo(ModeloAplicacaoControladorVeiculoGuia modeloAplicacao)
        {
            ModeloAplicacao = modeloAplicacao;
        }

        public ModeloAplicacaoControladorVeiculoGuia ModeloAplicacao { get; }
    }
}
