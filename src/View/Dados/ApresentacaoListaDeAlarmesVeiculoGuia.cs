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
		/// <summary>Another alarm type chosen: the list starts again at the first page.</summary>
		private void SelectingTipoAlarme_OnSelectionChanged(object? sender, Avalonia.Controls.SelectionChangedEventArgs e)
		{
			ModeloApresentacao?.PrimeiraPaginaAlarmesCommand.Execute(null);
		}

		/// <summary>
		/// The grid only holds the current page: the order, which applies to all the filtered alarms, is made
		/// by the model, and the grid does not sort the page by itself.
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
