/*
 * Avalonia code-behind that binds this view to ModeloApresentacaoConfiguracaoIncremental1PGuia,
 * with Void for the other two generic arguments.
 */
using System;
using Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Navegacao;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.Apresentacao.Navegacao;

public partial class ApresentacaoConfiguracaoIncremental1PGuia : UserControl<ModeloApresentacaoConfiguracaoIncremental1PGuia, Void, Void>
{
    public ApresentacaoConfiguracaoIncremental1PGuia()
    {
        // Loads the paired XAML markup; without this call the view has no controls.
        InitializeComponent();
    }
}
