// Texts of the vehicle configuration screens (View/Veiculo version).
namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.Assets
{
    public static class LanguageResourcesVeiculo2
    {
        public static string BarraDeLuz => "Barra de luz";
        public static string ConfiguracaoVeiculo => "Configuração do veículo";
        public static string Secoes => "Seções";
        public static string Veiculo => "Veículo";
        public static string Voltar => "Voltar";
    }
}
