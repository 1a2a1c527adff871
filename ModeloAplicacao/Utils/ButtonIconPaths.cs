/*
 * Each property returns a fixed path-markup string for one button icon of the guidance menu, built
 * from move, line, curve and close commands, so that a view can turn it into geometry.
 */
namespace Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Utils
{
    /// <summary>
    /// Geometry (path text) of the icons in the guidance screen's right menu: simple shapes
    /// in place of the product's drawings.
    /// </summary>
    public static class ButtonIconPaths
    {
        public static string BandeiraMenu => "M0,0 H4 V40 H0 Z M4,2 H30 L24,10 L30,18 H4 Z";
        public static string BordaduraMenu => "M0,0 H40 V40 H0 Z M6,6 V34 H34 V6 Z";
        /// <summary>
        /// This string begins with the same subpaths as BandeiraMenu and adds more after them, so a
        /// change to the flag shape there must be repeated here to keep both icons alike.
        /// </summary>
        public static string CriarBandeira => "M0,0 H4 V40 H0 Z M4,2 H30 L24,10 L30,18 H4 Z M28,26 H34 V20 H38 V26 H44 V30 H38 V36 H34 V30 H28 Z";
        public static string CurvaAb => "M0,40 C10,0 30,0 40,40 L36,40 C28,8 12,8 4,40 Z";
        public static string CurvaLivre => "M0,20 C10,0 20,40 30,20 S50,0 60,20 L60,24 C50,6 40,44 30,24 S10,6 0,24 Z";
        public static string GerenciarLinhas => "M0,0 H40 V6 H0 Z M0,16 H40 V22 H0 Z M0,32 H40 V38 H0 Z";
        public static string MostrarIcon => "M0,20 C10,0 50,0 60,20 C50,40 10,40 0,20 Z M30,10 A10,10 0 1 0 30,30 A10,10 0 1 0 30,10 Z";
        public static string OcultarIcon => "M0,20 C10,0 50,0 60,20 C50,40 10,40 0,20 Z M4,0 L60,36 L56,40 L0,4 Z";
        public static string PauseIcon => "M0,0 H12 V40 H0 Z M24,0 H36 V40 H24 Z";
        public static string PlayIcon => "M0,0 L40,20 L0,40 Z";
        public static string RetaAb => "M0,36 L36,0 L40,4 L4,40 Z";
        public static string StopIcon => "M0,0 H40 V40 H0 Z";
        public static string VoltarIcon => "M0,20 L20,0 V12 H40 V28 H20 V40 Z";
    }
}
