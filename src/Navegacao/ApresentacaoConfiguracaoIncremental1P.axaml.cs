/*
 * Avalonia code-behind that binds this view to ModeloApresentacaoConfiguracaoIncremental1P, with
 * Void for the other two generic arguments.
 */
using System;
using Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Navegacao;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.Apresentacao.Navegacao;

public partial class ApresentacaoConfiguracaoIncremental1P : UserControl<ModeloApresentacaoConfiguracaoIncremental1P, Void, Void>
{
    public ApresentacaoConfiguracaoIncremental1P()
    {
        // Builds the controls from the paired XAML markup, so this call must run before any of
        // them exist.
        InitializeComponent();
    }
}
