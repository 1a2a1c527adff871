// Titles of the cards on the GPS information screen.
namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.Assets
{
    public static class LanguageResourcesGuia
    {
        public static string Altitude => "Altitude";
        public static string Data => "Data";
        public static string Heading => "Rumo";
        public static string Hora => "Hora";
        public static string Latitude => "Latitude";
        public static string Longitude => "Longitude";
        public static string Qualidade => "Qualidade";
        public static string Satelites => "Satélites";
        public static string Velocidade => "Velocidade";
    }
}
