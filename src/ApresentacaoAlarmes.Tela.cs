using System;
using System.Linq;
using Avalonia;
using Avalonia.Collections;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Layout;
using Avalonia.Markup.Xaml;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Avalonia.Styling;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Headers;
using Solribex.Apresentacao.Avalonia.Inputs;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.Apresentacao;

/// <summary>
/// View pulverização - apresentação dos alarmes.
/// </summary>
public partial class ApresentacaoAlarmes : UserControl<ModeloApresentacaoAlarmes, Void, Void>
{
  private static readonly IBrush FundoEscuro = new ImmutableSolidColorBrush(0xFF040404);
  private static readonly IBrush Destaque = new ImmutableSolidColorBrush(0xFF5DE4FF);
  private static readonly IBrush AzulDescricao = new ImmutableSolidColorBrush(0xFF43B6DB);
  private static readonly IBrush Claro = new ImmutableSolidColorBrush(0xFFFAFAFA);
  private static readonly IBrush FundoLista = new ImmutableSolidColorBrush(0xFF04191F);
  private static readonly IBrush CorVoltar = new ImmutableSolidColorBrush(0xFF9DFDFF);
  private static readonly IBrush CorIconeCabecalho = new ImmutableSolidColorBrush(0xFFFC1D2F);

  /// <inheritdoc />
  public ApresentacaoAlarmes(ModeloApresentacaoAlarmes modelo) : base(modelo)
  {
    InitializeComponent();
  }

  /// <summary>
  /// Builds the view in code on a fixed 1280×800 grid (rows of 64 and 736) that the Viewbox scales;
  /// content, back button and pager share row 1, kept apart only by alignment. The converter
  /// resource must be in place before any page button is made, and BarraStatus must be registered
  /// before Complete.
  /// </summary>
  private void InitializeComponent()
  {
    Resources.Add("PrimeiraPag", CriarIconePrimeiraPag());
    Resources.Add("PagAnterior", CriarIconePagAnterior());
    Resources.Add("ProximaPag", CriarIconeProximaPag());
    Resources.Add("UltimaPag", CriarIconeUltimaPag());
    Resources.Add("AllFieldsValidConverter", CriarAllFieldsValidConverter());

    Styles.Add(CriarEstiloLinha());

    var barraStatus = new VHeader
    {
      VButtonIconTwoForeground = CorIconeCabecalho,
      VButtonNormalBackground = Brushes.Transparent,
      VButtonPressedBackground = Brushes.Transparent,
      VButtonSolribexHeight = 50,
      VFirstText = StringsLiquido.ListaDeAlarmes,
      VHeaderBackground = FundoEscuro,
      VHeaderHeight = 64,
      VIconsPartWidth = 264,
      VIsFirstTextVisible = true,
      VIsSecondTextVisible = true,
      VTextsFontSize = 32,
      VTextsFontWeight = FontWeight.Medium,
      VTextsForeground = Destaque,
      VTextsWidth = 767,
      VerticalAlignment = VerticalAlignment.Top,
      Name = "BarraStatus"
    };
    barraStatus.Bind(VHeader.VButtonIconTwoProperty, barraStatus.GetResourceObservable("nameSolribex"));

    var comboOpcoes = new VComboBox
    {
      FontSize = 26,
      HorizontalAlignment = HorizontalAlignment.Right,
      HorizontalContentAlignment = HorizontalAlignment.Stretch,
      IconSize = 14,
      Padding = new Thickness(0),
      PlaceholderForeground = Brushes.White,
      VContentFontSize = 26,
      VDescriptionBackground = FundoEscuro,
      VDescriptionFontSize = 26,
      VDescriptionFontWeight = FontWeight.Normal,
      VDescriptionForeground = AzulDescricao,
      VDropdownOpenBorderBackground = Brushes.Transparent,
      VHeight = 70,
      VIsDescriptionVisible = false,
      VWidth = 217,
      VerticalAlignment = VerticalAlignment.Center,
      VerticalContentAlignment = VerticalAlignment.Stretch
    };
    comboOpcoes.Bind(ItemsControl.ItemsSourceProperty, new Binding("Opcoes"));
    comboOpcoes.Bind(SelectingItemsControl.SelectedItemProperty, new Binding("OpcaoSelecionada"));

    var comboFiltros = new VComboBox
    {
      CornerRadius = new CornerRadius(8),
      Margin = new Thickness(0, 0, 48, 0),
      FontSize = 28,
      Foreground = Claro,
      HorizontalAlignment = HorizontalAlignment.Right,
      IconSize = 14,
      PlaceholderForeground = Claro,
      PlaceholderText = StringsLiquido.ApresentacaoListaDeAlarmesComboBoxPlaceholder,
      VContentFontSize = 26,
      VDescriptionBackground = Brushes.Transparent,
      VDescriptionFontSize = 26,
      VDescriptionForeground = Claro,
      VDropdownOpenBorderBackground = Brushes.Transparent,
      VHeight = 70,
      VIsDescriptionVisible = false,
      VListBorderBackground = FundoLista,
      VWidth = 400,
      VerticalAlignment = VerticalAlignment.Center,
      ItemTemplate = CriarTemplateFiltro()
    };
    comboFiltros.Bind(ItemsControl.ItemsSourceProperty, new Binding("Filtros") { Mode = BindingMode.OneWay });
    comboFiltros.Bind(SelectingItemsControl.SelectedItemProperty, new Binding("FiltroSelecionado") { Mode = BindingMode.TwoWay });

    var seletores = new StackPanel
    {
      Spacing = 48,
      HorizontalAlignment = HorizontalAlignment.Right,
      Orientation = Orientation.Horizontal,
      Children = { comboOpcoes, comboFiltros }
    };

    var cabecalhoColunas = new StackPanel
    {
      Orientation = Orientation.Horizontal,
      Spacing = 1,
      Children =
      {
        CriarCabecalhoColuna(StringsLiquido.ApresentacaoListaDeAlarmesComboBoxDataGridColuna1, new CornerRadius(8, 0, 0, 0)),
        CriarCabecalhoColuna(StringsLiquido.ApresentacaoListaDeAlarmesComboBoxDataGridColuna2, new CornerRadius(0)),
        CriarCabecalhoColuna(StringsLiquido.ApresentacaoListaDeAlarmesComboBoxDataGridColuna3, new CornerRadius(0)),
        CriarCabecalhoColuna(StringsLiquido.ApresentacaoListaDeAlarmesComboBoxDataGridColuna4, new CornerRadius(0)),
        CriarCabecalhoColuna(StringsLiquido.ApresentacaoListaDeAlarmesComboBoxDataGridColuna5, new CornerRadius(0, 8, 0, 0))
      }
    };

    var semAlarmes = new TextBlock
    {
      FontSize = 40,
      Foreground = Brushes.White,
      HorizontalAlignment = HorizontalAlignment.Center,
      Margin = new Thickness(0, 150, 0, 0),
      Text = StringsLiquido.NenhumAlarmeGerado,
      VerticalAlignment = VerticalAlignment.Center
    };
    semAlarmes.Bind(Visual.IsVisibleProperty, new Binding("SemAlarmes"));

    var listaAlarmes = new ItemsControl
    {
      Background = Brushes.Transparent,
      HorizontalAlignment = HorizontalAlignment.Center,
      VerticalAlignment = VerticalAlignment.Bottom,
      ItemsPanel = CriarPainelAlarmes(),
      ItemTemplate = CriarTemplateAlarme()
    };
    listaAlarmes.Bind(ItemsControl.ItemsSourceProperty, new Binding("AlarmesPagina"));

    var tabela = new StackPanel
    {
      Height = 474,
      Width = 1184,
      Margin = new Thickness(0, 24, 0, 0),
      Children = { cabecalhoColunas, semAlarmes, listaAlarmes }
    };

    var conteudo = new StackPanel
    {
      Margin = new Thickness(0, 12, 0, 0),
      VerticalAlignment = VerticalAlignment.Top,
      Children = { seletores, tabela }
    };
    Grid.SetRow(conteudo, 1);

    var voltar = new VButton
    {
      Height = 70,
      HorizontalAlignment = HorizontalAlignment.Left,
      Margin = new Thickness(48, 0, 0, 48),
      VBorderThickness = new Thickness(2),
      VCornerRadius = new CornerRadius(100),
      VFontSize = 32,
      VFontWeight = FontWeight.SemiBold,
      VNormalBackground = Brushes.Transparent,
      VNormalBorderBrush = CorVoltar,
      VNormalForeground = CorVoltar,
      VPressedBackground = AzulDescricao,
      VPressedForeground = Brushes.Black,
      VText = StringsLiquido.Voltar,
      VTextHorizontalAlignment = HorizontalAlignment.Center,
      VTextVerticalAlignment = VerticalAlignment.Center,
      VerticalAlignment = VerticalAlignment.Bottom,
      Width = 172
    };
    voltar.Bind(Button.CommandProperty, new Binding("ComandoVoltar"));
    Grid.SetRow(voltar, 1);

    var primeiraPagina = CriarBotaoPagina("ComandoPrimeiraPagina", "PrimeiraPag", "PaginaAtual");
    primeiraPagina.VerticalAlignment = VerticalAlignment.Center;

    var paginaAnterior = CriarBotaoPagina("ComandoPaginaAnterior", "PagAnterior", "PaginaAtual");
    CentralizarIcone(paginaAnterior);

    var indicadorPagina = new StackPanel
    {
      Orientation = Orientation.Horizontal,
      VerticalAlignment = VerticalAlignment.Bottom,
      Children =
      {
        CriarTextoPagina(StringsLiquido.ApresentacaoListaDeAlarmesSeletorPaginaTitulo1),
        CriarValorPagina("PaginaAtual"),
        CriarTextoPagina(StringsLiquido.ApresentacaoListaDeAlarmesSeletorPaginaTitulo2),
        CriarValorPagina("TotalPaginas")
      }
    };

    var proximaPagina = CriarBotaoPagina("ComandoProximaPagina", "ProximaPag", "PaginaAtual", "TotalPaginas");
    CentralizarIcone(proximaPagina);

    var ultimaPagina = CriarBotaoPagina("ComandoUltimaPagina", "UltimaPag", "PaginaAtual", "TotalPaginas");
    CentralizarIcone(ultimaPagina);

    var paginacao = new StackPanel
    {
      Height = 66,
      Spacing = 32,
      Margin = new Thickness(0, 38, 0, 52),
      HorizontalAlignment = HorizontalAlignment.Center,
      Orientation = Orientation.Horizontal,
      VerticalAlignment = VerticalAlignment.Bottom,
      Children = { primeiraPagina, paginaAnterior, indicadorPagina, proximaPagina, ultimaPagina }
    };
    Grid.SetRow(paginacao, 1);

    var grade = new Grid
    {
      Background = FundoEscuro,
      RowDefinitions = new RowDefinitions("64,736"),
      Width = 1280,
      Children = { barraStatus, conteudo, voltar, paginacao }
    };

    Content = new Viewbox { Child = grade };

    var nomes = new NameScope();
    nomes.Register("BarraStatus", barraStatus);
    NameScope.SetNameScope(this, nomes);
    nomes.Complete();
  }

  /// <summary>
  /// Page buttons are enabled only while AllFieldsValidConverter accepts every field in
  /// camposHabilitacao; first and previous pass PaginaAtual, next and last also TotalPaginas.
  /// </summary>
  private VButton CriarBotaoPagina(string comando, string icone, params string[] camposHabilitacao)
  {
    var botao = new VButton
    {
      Height = 66,
      VBorderThickness = new Thickness(2),
      VIconNormalForeground = Destaque,
      VIconOneHeight = 40,
      VIconOneWidth = 40,
      VIconPressedForeground = Brushes.Black,
      VNormalBackground = Brushes.Black,
      VNormalBorderBrush = Destaque,
      VPressedBackground = Destaque,
      VPressedBorderBrush = Destaque,
      Width = 66
    };
    botao.Bind(Button.CommandProperty, new Binding(comando));
    // Resolved by key up the tree, so the icon appears once the key resolves; both states share it
    // and only its color changes.
    botao.Bind(VButton.VNormalIconOneProperty, botao.GetResourceObservable(icone));
    botao.Bind(VButton.VPressedIconOneProperty, botao.GetResourceObservable(icone));

    // The resource must be an IMultiValueConverter or this cast throws.
    var habilitado = new MultiBinding { Converter = (IMultiValueConverter)Resources["AllFieldsValidConverter"] };
    foreach (var campo in camposHabilitacao)
      habilitado.Bindings.Add(new Binding(campo));
    botao.Bind(InputElement.IsEnabledProperty, habilitado);

    return botao;
  }

  private static void CentralizarIcone(VButton botao)
  {
    botao.VIconOneHorizontalAlignment = HorizontalAlignment.Center;
    botao.VIconOneVerticalAlignment = VerticalAlignment.Center;
    botao.HorizontalContentAlignment = HorizontalAlignment.Center;
    botao.VerticalContentAlignment = VerticalAlignment.Center;
  }

  /// <summary>
  /// Five headers of 236 plus four 1-pixel gaps make 1184, the table and row width.
  /// </summary>
  private static Border CriarCabecalhoColuna(string texto, CornerRadius cantos) => new Border
  {
    Background = Destaque,
    CornerRadius = cantos,
    Height = 64,
    Margin = new Thickness(0),
    Padding = new Thickness(0),
    Width = 236,
    Child = new TextBlock
    {
      FontSize = 32,
      FontWeight = FontWeight.SemiBold,
      Foreground = Brushes.Black,
      HorizontalAlignment = HorizontalAlignment.Center,
      Text = texto,
      VerticalAlignment = VerticalAlignment.Center
    }
  };

  private static TextBlock CriarTextoPagina(string texto) => new TextBlock
  {
    FontSize = 32,
    FontWeight = FontWeight.Medium,
    Foreground = Brushes.White,
    Margin = new Thickness(5, 0, 5, 0),
    Text = texto,
    VerticalAlignment = VerticalAlignment.Center
  };

  private static TextBlock CriarValorPagina(string campo)
  {
    var texto = new TextBlock
    {
      FontSize = 32,
      FontWeight = FontWeight.Medium,
      Foreground = Brushes.White,
      VerticalAlignment = VerticalAlignment.Center
    };
    texto.Bind(TextBlock.TextProperty, new Binding(campo));
    return texto;
  }

  private static Style CriarEstiloLinha()
  {
    // Applies only to StackPanels named rowStackPanel; the cell styles are nested in it.
    var estilo = new Style(x => x.OfType<StackPanel>().Name("rowStackPanel"))
    {
      Setters =
      {
        new Setter(Layoutable.HeightProperty, 82d),
        new Setter(Layoutable.WidthProperty, 1184d)
      }
    };
    // Separators: 1 on the right of name and hour, both sides of date, left of priority, so the
    // name|date and hour|priority lines are 2 pixels, date|hour 1.
    estilo.Children.Add(CriarEstiloCelula("nomeDoAlarmeBorder", new Thickness(0, 0, 1, 0),
      CriarEstiloConteudo(typeof(TextBlock), "nomeDoAlarme", FontWeight.SemiBold)));
    estilo.Children.Add(CriarEstiloCelula("dataBorder", new Thickness(1, 0, 1, 0),
      CriarEstiloConteudo(typeof(TextBlock), "data", FontWeight.Medium)));
    estilo.Children.Add(CriarEstiloCelula("horaBorder", new Thickness(0, 0, 1, 0),
      CriarEstiloConteudo(typeof(TextBlock), "hora", FontWeight.Medium)));
    estilo.Children.Add(CriarEstiloCelula("prioridadeBorder", new Thickness(1, 0, 0, 0),
      CriarEstiloConteudo(typeof(ContentControl), "prioridade", FontWeight.Medium)));
    return estilo;
  }

  private static Style CriarEstiloCelula(string nomeBorda, Thickness espessura, Style estiloConteudo)
  {
    // Nested: matches only inside a row, so it must stay among the row style's children.
    var estilo = new Style(x => x.Nesting().Descendant().OfType<Border>().Name(nomeBorda))
    {
      Setters =
      {
        new Setter(Border.BackgroundProperty, Brushes.Transparent),
        new Setter(Layoutable.WidthProperty, 294.5),
        new Setter(Layoutable.HeightProperty, 64d),
        new Setter(Border.BorderBrushProperty, Brushes.White),
        new Setter(Border.BorderThicknessProperty, espessura)
      }
    };
    estilo.Children.Add(estiloConteudo);
    return estilo;
  }

  private static Style CriarEstiloConteudo(Type tipo, string nome, FontWeight peso)
  {
    // Any tipo other than TextBlock is styled through TemplatedControl's properties.
    var textual = tipo == typeof(TextBlock);
    return new Style(x => x.Nesting().Descendant().OfType(tipo).Name(nome))
    {
      Setters =
      {
        new Setter(textual ? TextBlock.ForegroundProperty : TemplatedControl.ForegroundProperty, Brushes.White),
        new Setter(textual ? TextBlock.FontSizeProperty : TemplatedControl.FontSizeProperty, 32d),
        new Setter(Layoutable.HeightProperty, 64d),
        new Setter(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center),
        new Setter(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center),
        new Setter(textual ? TextBlock.FontWeightProperty : TemplatedControl.FontWeightProperty, peso)
      }
    };
  }
}
