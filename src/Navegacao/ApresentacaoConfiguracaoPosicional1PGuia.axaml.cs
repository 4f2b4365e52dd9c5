/*
 * Avalonia view whose controls come from the matching XAML file, deriving from the generic
 * UserControl base with ModeloApresentacaoConfiguracaoPosicional1PGuia as first type argument.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Media;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Navegacao;
using Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.Apresentacao.Navegacao;

public partial class ApresentacaoConfiguracaoPosicional1PGuia :
    UserControl<ModeloApresentacaoConfiguracaoPosicional1PGuia, Void, Void>
{
	public ApresentacaoConfiguracaoPosicional1PGuia()
	{
        // Creates the XAML-declared controls, so any code using them must follow this call.
        InitializeComponent();
	}
}
