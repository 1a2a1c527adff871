/*
 * Drives the GPS information screen through the window's menus and checks its nine text cards
 * against the controller's status. It then tests each status converter alone, with worked
 * coordinate, quality and culture cases. The screen test assigns new StatusControlador and Posicao
 * values on the controller taken from the window's services. It drains the UI dispatcher before
 * reading the cards again, because the cards change only after queued jobs run.
 */
using System;
using System.Globalization;
using System.Linq;
using Avalonia.Data.Converters;
using Avalonia.Headless.XUnit;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Apresentacao.Avalonia.Cards;
using Solribex.Maquina.Controlador;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.View.Gps;
using Xunit;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Testes;

public class GpsTestes
{
    /// <summary>
    /// Converts with target type object, no parameter and the invariant culture, then casts to
    /// string. A non-string result throws here, while null passes through the cast.
    /// </summary>
    private static string Converter(IValueConverter conversor, object? valor) =>
        (string)conversor.Convert(valor, typeof(object), null, CultureInfo.InvariantCulture)!;

    [AvaloniaFact]
    public void CartoesMostramOEstadoDoGpsDoControladorESeguemSuasMudancas()
    {
        // Bindings hand the thread's current culture to the converters, so the invariant culture
        // makes numbers use a dot, as in "8.6 km/h". The finally block restores the saved culture
        // whatever the outcome.
        var anterior = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        try
        {
            var janela = AplicacaoTeste.AbrirJanela();
            janela.Clicar("Configuração do veículo");
            janela.Clicar("GPS");
            janela.Clicar("Informação da antena");
            var tela = Assert.IsType<ApresentacaoConfiguracaoInformacoesGps>(janela.TelaAtual);
            string?[] Cartoes() => tela.GetVisualDescendants().OfType<TextBlockCard>().Select(c => c.ContentCard?.ToString()).ToArray();

            Assert.Equal(new[] { "Data", "Velocidade", "Hora", "Rumo", "Latitude", "Longitude", "Altitude", "Qualidade", "Satélites" },
                tela.GetVisualDescendants().OfType<TextBlockCard>().Select(c => c.TitleCard));
            Assert.Equal(new[] { "14/12/2026", "8.6 km/h", "09:30:15", "92.50°", "23° 33' 01.87\" S", "46° 37' 59.91\" O", "760.4 m", "RTK fixo", "14" }, Cartoes());

            var controlador = janela.Servicos.GetRequiredService<ControladorVeiculo>();
            controlador.StatusControlador = new StatusControlador
            {
                DataHora = new DateTime(2027, 1, 2, 23, 4, 5), Latitude = 48.8566, Longitude = 2.3522, Altitude = 35, Velocidade = 12.25, Qualidade = 5, Satelites = 9,
            };
            // The third Posicao value is what the "Rumo" card shows, with two decimals: 181.256
            // becomes "181.26°".
            controlador.Posicao = new Posicao(1, 2, 181.256);
            Dispatcher.UIThread.RunJobs();
            // Worked: 48.8566 gives 0.8566 × 60 = 51.396 minutes, so 51' and 0.396 × 60 = 23.76";
            // 2.3522 gives 21.132 minutes, so 21' and 7.92", marked "L". Quality 5 reads "RTK
            // flutuante".
            Assert.Equal(new[] { "02/01/2027", "12.3 km/h", "23:04:05", "181.26°", "48° 51' 23.76\" N", "2° 21' 07.92\" L", "35.0 m", "RTK flutuante", "9" }, Cartoes());

            controlador.StatusControlador = null;
            Dispatcher.UIThread.RunJobs();
            // Every card fed by the status goes blank, but the heading card keeps "181.26°"
            // because it is read from Posicao, which is untouched.
            Assert.Equal(new[] { "", "", "", "181.26°", "", "", "", "", "" }, Cartoes());
        }
        finally
        {
            CultureInfo.CurrentCulture = anterior;
        }
    }

    /// <summary>
    /// -23.55052 gives 33.0312 minutes, so 33' and 1.87" S. 45.99999999 gives 59.99996", which
    /// rounds to 60.00 and has to carry into the minutes and degrees to read 46° 00' 00.00".
    /// </summary>
    [Theory]
    [InlineData(-23.55052, "23° 33' 01.87\" S")]
    [InlineData(45.99999999, "46° 00' 00.00\" N")]
    public void LatitudeEmGrausMinutosSegundosComHemisferioNorteOuSul(double latitude, string esperado) =>
        Assert.Equal(esperado, Converter(ConvertersGuia.StatusControladorToLatitudeArcMeasurementConverter, new StatusControlador { Latitude = latitude }));

    /// <summary>
    /// -46.633308 gives 37.998 minutes, so 37' and 59.91" marked "O"; exactly zero is marked "L".
    /// </summary>
    [Theory]
    [InlineData(-46.633308, "46° 37' 59.91\" O")]
    [InlineData(0.0, "0° 00' 00.00\" L")]
    public void LongitudeEmGrausMinutosSegundosComHemisferioLesteOuOeste(double longitude, string esperado) =>
        Assert.Equal(esperado, Converter(ConvertersGuia.StatusControladorToLongitudeArcMeasurementConverter, new StatusControlador { Longitude = longitude }));

    [Theory]
    [InlineData(4, "RTK fixo")]
    [InlineData(42, "42")]
    public void QualidadeDoFixoEmPalavra(int qualidade, string esperado) =>
        Assert.Equal(esperado, Converter(ConvertersGuia.StatusControladorToQualidadeConverter, new StatusControlador { Qualidade = qualidade }));

    [Fact]
    public void NumerosSeguemACulturaDaTela()
    {
        var status = new StatusControlador { Velocidade = 8.64, Altitude = 760.44, Latitude = -23.55052 };
        var portugues = CultureInfo.GetCultureInfo("pt-BR");
        // Here the culture is passed straight to Convert, so pt-BR gives a decimal comma in speed,
        // altitude and the latitude's seconds.
        Assert.Equal("8,6 km/h", ConvertersGuia.StatusControladorToVelocidadeConverter.Convert(status, typeof(object), null, portugues));
        Assert.Equal("760,4 m", ConvertersGuia.StatusControladorToAltitudeConverter.Convert(status, typeof(object), null, portugues));
        Assert.Equal("23° 33' 01,87\" S", ConvertersGuia.StatusControladorToLatitudeArcMeasurementConverter.Convert(status, typeof(object), null, portugues));
    }

    [Fact]
    public void SemEstadoCadaConversorDaCartaoVazio()
    {
        // Every public field is read as a static IValueConverter, so a field of any other kind
        // makes GetValue or the cast throw. The count of 8 must change when a converter is added
        // or removed.
        var conversores = typeof(ConvertersGuia).GetFields().Select(f => (IValueConverter)f.GetValue(null)!).ToList();
        Assert.Equal(8, conversores.Count);
        foreach (var conversor in conversores)
        {
            Assert.Equal("", Converter(conversor, null));
        }
    }
}
