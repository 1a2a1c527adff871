// Textos das telas do veículo.
namespace Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Assets
{
    public static class StringsVeiculo
    {
        public static string AlarmName => "Nome do alarme";
        public static string Alarmes => "Alarmes";
        public static string Alarms => "Alarmes";
        public static string AlarmsList => "Lista de alarmes";
        public static string Alinhado => "Alinhado";
        public static string AlterarLegenda => "Alterar legenda";
        public static string ApagarLinha => "Apagar linha";
        public static string AreaTrabalhada => "Área trabalhada";
        public static string AsConfigNaoForamSalvas => "As configurações não foram salvas.";
        public static string AsConfigsAppForamSalvas => "As configurações da aplicação foram salvas.";
        public static string BarraDeLuz => "Barra de luz";
        public static string CancelarBordadura => "Cancelar bordadura";
        public static string CancelarCriacaoDeBordadura => "Cancelar criação de bordadura";
        public static string ConfiguracaoDaBarra => "Configuração da barra";
        public static string ConfiguracaoVeiculo => "Configuração do veículo";
        public static string Configure => "Configure";
        public static string CriarBordadura => "Criar bordadura";
        public static string DadosDaOperacao => "Dados da operação";
        public static string Data => "Data";
        public static string Desalinhado => "Desalinhado";
        public static string DesejaApagarLinhaSelecionada => "Deseja apagar a linha selecionada?";
        public static string DesejaCancelarABordadura => "Deseja cancelar a bordadura?";
        public static string DesejaCancelarCriacaoBordadura => "Deseja cancelar a criação da bordadura?";
        public static string DesejaComecarCriarBordadura => "Já existe uma bordadura. Deseja começar a criar outra?";
        public static string DesejaMarcarPontoA => "Já existe uma linha AB. Deseja marcar um novo ponto A?";
        public static string DesejaTerminarCriarBordadura => "Deseja terminar de criar a bordadura?";
        public static string DesempenhoDoTrabalho => "Desempenho do trabalho";
        public static string DeslocamentoLateral => "Deslocamento lateral";
        public static string Distancia => "Distância";
        public static string DistanciaEntreLedsCm => "Distância entre LEDs (cm)";
        public static string EmTranslado => "Em translado";
        public static string Erro => "Erro";
        public static string ErroDistLinhas => "Distância da linha";
        public static string ErroInesperado => "Erro inesperado";
        public static string ErroMarcandoPontoB => "Erro ao marcar o ponto B";
        public static string Fechar => "Fechar";
        public static string Hora => "Hora";
        public static string HorasTrabalhadas => "Horas trabalhadas";
        public static string Indicadores => "Indicadores";
        public static string InsiraOValor => "Insira o valor";
        public static string Livre => "Livre";
        public static string Mapa => "Mapa";
        public static string MapaDoTrabalho => "Mapa do trabalho";
        public static string MarcarPontoA => "Marcar ponto A";
        public static string Nao => "Não";
        public static string NaoEPossivelMarcarPontoB => "Não é possível marcar o ponto B: distância percorrida desde o ponto A muito pequena.";
        public static string NaoFoiPossivelCriarBordadura => "Não foi possível criar a bordadura.";
        public static string NomeDoTrabalho => "Nome do trabalho";
        public static string Page => "Página";
        public static string Prioridade => "Prioridade";
        public static string RealinhamentoAutoCM => "Realinhamento automático (cm)";
        public static string Relatorio => "Relatório";
        public static string Salvar => "Salvar";
        public static string Secoes => "Seções";
        public static string SelecaoRelatoriosCabecalho => "Relatórios";
        public static string SelectAlarmType => "Selecione o tipo de alarme";
        public static string SensibilidadeDaBarra => "Sensibilidade da barra";
        public static string Sim => "Sim";
        public static string Sucesso => "Sucesso";
        public static string TempoParado => "Tempo parado";
        public static string TerminarCriacaoBordadura => "Terminar criação de bordadura";
        public static string Trabalho => "Trabalho";
        public static string Veiculo => "Veículo";
        public static string VelMaxima => "Vel. máxima";
        public static string VelMinima => "Vel. mínima";
        public static string Velocidade => "Velocidade";
        public static string VelocidadeMaximaKMpH => "Velocidade máxima (km/h)";
        public static string VelocidadeMedia => "Velocidade média";
        public static string VelocidadeMinimaKMpH => "Velocidade mínima (km/h)";
        public static string Voltar => "Voltar";
        public static string of => "de";
    }
}
