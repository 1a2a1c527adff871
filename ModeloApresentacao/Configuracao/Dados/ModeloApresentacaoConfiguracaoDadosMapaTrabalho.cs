using Solribex.Maquina.Controladores.ModeloAplicacao;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Dados
{
    /// <summary>
    /// Work map data screen: the title and the expander with the view buttons.
    /// </summary>
    public class ModeloApresentacaoConfiguracaoDadosMapaTrabalho : Notificador
    {
    }
}
