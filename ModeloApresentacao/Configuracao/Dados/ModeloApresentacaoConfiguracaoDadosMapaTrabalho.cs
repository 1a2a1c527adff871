using Solribex.Maquina.Controladores.ModeloAplicacao;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Dados
{
    /// <summary>
    /// Tela de dados do mapa do trabalho: o título e o expansor com os botões de vista.
    /// </summary>
    public class ModeloApresentacaoConfiguracaoDadosMapaTrabalho : Notificador
    {
    }
}
