using Avalonia.Controls.Primitives;
using System;
using Avalonia.Input;

using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Dados;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.Converters;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.Views.Dados;
using Solribex.Apresentacao.Avalonia.Preview;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.View.Dados
{
	public partial class ApresentacaoListaDeAlarmesVeiculoGuia : UserControl<ModeloApresentacaoListaDeAlarmesVeiculoGuia, IdentidadeTrabalho, Void>
	{
		/// <summary>Outro tipo de alarme escolhido: a lista recomeça na primeira página.</summary>
		private void SelectingTipoAlarme_OnSelectionChanged(object? sender, Avalonia.Controls.SelectionChangedEventArgs e)
		{
			ModeloApresentacao?.PrimeiraPaginaAlarmesCommand.Execute(null);
		}

		/// <summary>
		/// A grade só tem a página atual: a ordem, que vale para todos os alarmes filtrados, é feita
		/// pelo modelo, e a grade não ordena a página por si.
		/// </summary>
		private void DataGrid_OnSorting(object? sender, Avalonia.Controls.DataGridColumnEventArgs e)
		{
			e.Handled = true;
			if (e.Column.SortMemberPath is { } coluna)
			{
				ModeloApresentacao?.Ordenar(coluna);
			}
		}
	}
}
