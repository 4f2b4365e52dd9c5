/*
 * Avalonia view built from its matching XAML file, with ModeloApresentacaoConfiguracaoPosicional2P
 * as first type argument of its generic UserControl base.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Media;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Navegacao;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.Apresentacao.Navegacao;

public partial class ApresentacaoConfiguracaoPosicional2P :
    UserControl<ModeloApresentacaoConfiguracaoPosicional2P, Void, Void>
{
	public ApresentacaoConfiguracaoPosicional2P()
	{
        // Loads that layout; its controls exist only after this.
        InitializeComponent();
	}
}
