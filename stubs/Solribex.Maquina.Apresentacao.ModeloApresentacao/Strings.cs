// Stand-in for the maker's shared presentation strings (Strings): the texts the screens name.
namespace Solribex.Maquina.Apresentacao.ModeloApresentacao
{
    public static class Strings
    {
        public static string AsConfiguracoesDaAplicacaoForamSalvas => "As configurações da aplicação foram salvas.";
        public static string DeslocamentoFrontalM => "Desl. frontal";
        public static string DeslocamentoHorizontal => "Deslocamento horizontal";
        public static string DeslocamentoLateral => "Deslocamento lateral";
        public static string DeslocamentoLateralM => "Desl. lateral";
        public static string DeslocamentoVertical => "Deslocamento vertical";
        public static string Fechar => "Fechar";
        public static string InformacaoAntena => "Informação da antena";
        public static string InformacoesDoGPS => "Informações do GPS";
        public static string InsiraOValor => "Insira o valor";
        public static string LarguraDaAplicacaoM => "Largura total";
        public static string LarguraDaSecaoPt1 => "Largura da";
        public static string LarguraDaSecaoPt2 => "seção (m)";
        public static string NumeroDeSecoesPt1 => "Número de";
        public static string NumeroDeSecoesPt2 => "seções";
        public static string Salvar => "Salvar";
        public static string Secoes => "Seções";
        public static string Sucesso => "Sucesso";
        public static string Voltar => "Voltar";
    }
}
