namespace Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Utils
{
    /// <summary>
    /// Geometria (texto de caminho) dos ícones do menu direito da tela de orientação.
    /// </summary>
    public static class ButtonIconPaths
    {
        public static string BandeiraMenu => "";
        public static string BordaduraMenu => "";
        public static string CriarBandeira => "";
        public static string CurvaAb => "";
        public static string CurvaLivre => "";
        public static string GerenciarLindas => "";
        public static string MostrarIcon => "";
        public static string OcultarIcon => "";
        public static string PauseIcon => "";
        public static string PlayIcon => "";
        public static string RetaAb => "";
        public static string StopIcon => "";
        public static string VoltarIcon => "";
    }
}
