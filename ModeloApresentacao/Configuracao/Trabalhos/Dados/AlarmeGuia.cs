using System;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Trabalhos.Dados
{
    /// <summary>
    /// Um alarme na lista de alarmes; as colunas da lista ordenam pelos nomes destas propriedades.
    /// </summary>
    public class AlarmeGuia
    {
        public string Nome { get; set; } = "";
        public string Tipo { get; set; } = "";
        public DateOnly Date { get; set; }
        public TimeOnly Time { get; set; }
        public int Prioridade { get; set; }
    }
}
