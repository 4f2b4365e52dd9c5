using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Dependency;
using Solribex.Framework.Model;
using Solribex.Infraestrutura.Seguranca.ModeloServicoAplicacao.Acesso;
using Solribex.Maquina.Cadastro.Comando.Moduleplantio.TiposControlador;
using Solribex.Maquina.Cadastro.ModeloAplicacao.DominioControlador.ModuloPulverizacao.TiposControlador;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloPulverizacao.Comando;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloPulverizacao.Consulta;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloPulverizacao.TiposControlador;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloPulverizacao.ValorObjeto;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.Apresentacao;

public partial class ApresentacaoRelatorioIndicadoresLiquido : UserControl<ModeloApresentacaoRelatorioIndicadoresLiquido, IdentidadeTipoControladorPulverizacao, Void>
{

}
