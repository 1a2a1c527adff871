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
		private void SelectingTipoAlarme_OnSelectionChanged(object? sender, Avalonia.Controls.SelectionChangedEventArgs e)
		{
		}

		private void DataGrid_OnSorting(object? sender, Avalonia.Controls.DataGridColumnEventArgs e)
		{
		}
	}
}
