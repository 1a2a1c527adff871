namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Trabalhos.Dados
{
    public class AlarmeGuia
    {
        public string Nome { get; set; } = "";
        public string Date { get; set; } = "";
        public string Time { get; set; } = "";
        public int Prioridade { get; set; }
    }
}
