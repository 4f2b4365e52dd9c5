/*
 * Builds the work-map screen entirely in code and keeps its spraying figures current from
 * messenger traffic. The constructor first builds the visual tree in InitializeComponent, then
 * registers the control with the weak-reference messenger for spraying-cycle and speed messages.
 * The tree is a fixed 1280×800 grid scaled by a Viewbox. It holds a header, a loading overlay, the
 * work area (product combo, 3D map with an information popup, legends panel), the map buttons, a
 * back button and an error dialog host. Nearly all bindings resolve against the DataContext model.
 * Receive writes into its ApresentacaoCiclo, which the popup rows display.
 */
using System;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Documents;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Layout;
using Avalonia.Markup.Xaml;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Avalonia.Styling;
using CommunityToolkit.Mvvm.Messaging;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Headers;
using Solribex.Apresentacao.Avalonia.Inputs;
using Solribex.Apresentacao.Avalonia.PopUp;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Mapa3DLight.Avalonia;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;
using Solribex.Maquina.Mensagens.ModuloControladorPulverizacao.ControladorPulverizacao;
using Solribex.Maquina.Mensagens.ModuloControladorPulverizacao.Sensores;
using Solribex.Mapa.Mensagens.Mapas;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.Apresentacao;

public partial class ApresentacaoMapaTrabalho : 
    UserControl<ModeloApresentacaoMapaTrabalho, Cadastro.ServicoAplicacao.DominioControlador.ModuloPulverizacao.TiposControlador.IdentidadeTipoControladorPulverizacao>,
    IRecipient<IMensagemCicloPulverizacao>,
    IRecipient<IMensagemSensorVelocidade>
{
    /// <summary>
    /// Colours are packed as 0xAARRGGBB and fed to ImmutableSolidColorBrush or Color.FromUInt32, so
    /// the top byte is alpha. CorTransparente has alpha 0 and draws nothing whatever its colour
    /// bytes.
    /// </summary>
    private const uint CorFundo = 0xFF040404;
    private const uint CorDestaque = 0xFF5DE4FF;
    private const uint CorBorda = 0xFF43B6DB;
    private const uint CorIcone = 0xFF9DFDFF;
    private const uint CorBranca = 0xFFFFFFFF;
    private const uint CorPreta = 0xFF000000;
    private const uint CorTransparente = 0x00FFFFFF;

    /// <inheritdoc />
    public void Receive(IMensagemSensorVelocidade message)
    {
        // This updates only the speed shown in the cycle section. It does not touch the other
        // values from the spraying cycle.
        // A screen that the host has not yet given its model skips it.
        if (this.DataContext is null) return;
        this.ModeloApresentacao.ApresentacaoCiclo.VelocidadeKmH = message.VelocidadeKmH;
    }

    /// <inheritdoc />
    public void Receive(IMensagemCicloPulverizacao message)
    {
        // Every field of the cycle message is copied to the cycle model one at a time, so a field
        // added to the message is not shown until it is assigned here.
        // A screen that the host has not yet given its model skips it.
        if (this.DataContext is null) return;
        this.ModeloApresentacao.ApresentacaoCiclo.IdentificadorTipoPulverizacao =
            message.IdentificadorTipoPulverizacao;
            
        this.ModeloApresentacao.ApresentacaoCiclo.PorcentagemErroDose = message.PorcentagemErroDose;

        this.ModeloApresentacao.ApresentacaoCiclo.LitrosPorHectareAlvo = message.LitrosPorHectareAlvo;
        
        this.ModeloApresentacao.ApresentacaoCiclo.LitrosPorHectareReal = message.LitrosPorHectareReal;

        this.ModeloApresentacao.ApresentacaoCiclo.LitrosPorMinutoAlvo = message.LitrosPorMinutoAlvo;
        
        this.ModeloApresentacao.ApresentacaoCiclo.LitrosPorMinutoReal = message.LitrosPorMinutoReal;

        this.ModeloApresentacao.ApresentacaoCiclo.RotacoesPorMinuto = message.RotacoesPorMinuto;

        this.ModeloApresentacao.ApresentacaoCiclo.PressaoEmAtmosferas = message.PressaoEmAtmosferas;
    }

    /// <inheritdoc />
    public ApresentacaoMapaTrabalho()
    {
        // The tree is built before registration, and Receive only writes model properties, never
        // controls.
        this.InitializeComponent();
        
        // Register relies on this class implementing IRecipient for the message type, so each
        // published message of that type is routed to the matching Receive overload. The
        // weak-reference messenger does not by itself keep a discarded screen alive.
        WeakReferenceMessenger.Default.Register<IMensagemCicloPulverizacao>(this);
        
        WeakReferenceMessenger.Default.Register<IMensagemSensorVelocidade>(this);
    }

    /// <summary>
    /// Resources are stored before any builder runs because later steps read them back by key:
    /// ObtenhaIcone casts to Geometry and the legends panel casts SensorToUnitConverter to
    /// IValueConverter. Reordering would make those lookups fail. The root grid has a 64 px header
    /// row and a 736 px body row. The loading overlay (ZIndex 998) and the error DialogHost (ZIndex
    /// 999, spanning both rows) draw above everything else. The name scope is attached and
    /// completed only after all children exist.
    /// </summary>
    private void InitializeComponent()
    {
        var escopoNomes = new NameScope();
        this.Name = "Root";
        escopoNomes.Register("Root", this);

        this.Resources["IconeErro"] = CrieIconeErro();
        this.Resources["IconeCentralizarView"] = CrieIconeCentralizarView();
        this.Resources["IconeZoomIn"] = CrieIconeZoomIn();
        this.Resources["IconeZoomOut"] = CrieIconeZoomOut();
        this.Resources["IconeVelocidade"] = CrieIconeVelocidade();
        this.Resources["IconeDoseReal"] = CrieIconeDoseReal();
        this.Resources["IconeRPM"] = CrieIconeRPM();
        this.Resources["ConverterColorToBrush"] = CrieConverterColorToBrush();
        this.Resources["SensorToUnitConverter"] = CrieSensorToUnitConverter();
        this.Resources["SensorErroDoseVisibilityConverter"] = CrieSensorErroDoseVisibilityConverter();

        this.Styles.Add(new Style(x => x.OfType<Button>().Class("OpcoesMapa"))
        {
            Setters =
            {
                new Setter(TemplatedControl.BackgroundProperty, Pincel(CorDestaque)),
                new Setter(Layoutable.WidthProperty, 72d),
                new Setter(Layoutable.HeightProperty, 72d),
                new Setter(TemplatedControl.CornerRadiusProperty, new CornerRadius(8))
            }
        });

        var grade = new Grid
        {
            Background = Pincel(CorFundo),
            Height = 800,
            RowDefinitions = new RowDefinitions("64,736"),
            Width = 1280
        };

        grade.Children.Add(this.CrieCabecalho());
        grade.Children.Add(this.CrieAvisoCarregando());
        grade.Children.Add(this.CrieAreaTrabalho());
        grade.Children.Add(this.CrieBotoesMapa());
        grade.Children.Add(this.CrieBotaoVoltar());

        var dialogoErro = new DialogHost
        {
            HorizontalAlignment = HorizontalAlignment.Center,
            Identifier = "PopupErro",
            VerticalAlignment = VerticalAlignment.Center,
            ZIndex = 999
        };
        Grid.SetRowSpan(dialogoErro, 2);
        grade.Children.Add(dialogoErro);

        this.Content = new Viewbox { Child = grade };

        NameScope.SetNameScope(this, escopoNomes);
        escopoNomes.Complete();
    }

    /// <summary>
    /// The header is sized to fill the 64 px first row exactly. Its two texts, icon area and brand
    /// button dimensions are fixed pixel values in the same coordinate space as the 1280×800 grid.
    /// </summary>
    private VHeader CrieCabecalho()
    {
        var cabecalho = new VHeader
        {
            VButtonIconTwoForeground = Pincel(0xFFFC1D2F),
            VButtonNormalBackground = Pincel(CorTransparente),
            VButtonPressedBackground = Pincel(CorTransparente),
            VButtonSolribexHeight = 50,
            VFirstText = StringsLiquido.MapaTitulo,
            VHeaderBackground = Pincel(CorPreta),
            VHeaderHeight = 64,
            VIconsPartWidth = 264,
            VIsFirstTextVisible = true,
            VIsSecondTextVisible = true,
            VTextsFontSize = 32,
            VTextsFontWeight = FontWeight.Medium,
            VTextsForeground = Pincel(CorDestaque),
            VTextsWidth = 767,
            VerticalAlignment = VerticalAlignment.Top
        };
        Grid.SetRow(cabecalho, 0);
        // The second header icon follows the "nameSolribex" resource through an observable, so it
        // changes if that resource changes.
        cabecalho.Bind(VHeader.VButtonIconTwoProperty, cabecalho.GetResourceObservable("nameSolribex"));

        return cabecalho;
    }

    /// <summary>
    /// Builds the semi-opaque overlay that covers the screen while the model reports loading. It
    /// holds a wrapped message and an indeterminate progress bar stacked 12 px apart.
    /// </summary>
    private Border CrieAvisoCarregando()
    {
        var texto = new TextBlock
        {
            Foreground = Pincel(CorBranca),
            FontSize = 37,
            TextWrapping = TextWrapping.Wrap,
            TextAlignment = TextAlignment.Center,
            HorizontalAlignment = HorizontalAlignment.Center
        };
        // Inlines is asserted non-null, and the message is assembled from two localized runs with
        // literal punctuation between them.
        texto.Inlines!.Add(new Run(StringsLiquido.Aguarde));
        texto.Inlines.Add(". ");
        texto.Inlines.Add(new Run(StringsLiquido.Carregando));
        texto.Inlines.Add("...");
        // The trailing LineBreak adds an empty line under the message, giving extra space above
        // the progress bar.
        texto.Inlines.Add(new LineBreak());

        var conteudo = new StackPanel { Spacing = 12 };
        conteudo.Children.Add(texto);
        conteudo.Children.Add(new ProgressBar { Height = 20, IsIndeterminate = true });

        // The border is 700 px tall with a 100 px top margin. Its inner grid uses −200 px top and
        // bottom margins, so it is arranged in 700 + 400 = 1100 px and then centred. This lets the
        // 770 px card sit centred without being clipped by the border's own height.
        var aviso = new Border
        {
            VerticalAlignment = VerticalAlignment.Top,
            Background = Pincel(0xDD000000),
            Width = 1280,
            Height = 700,
            Margin = new Thickness(0, 100, 0, 100),
            ZIndex = 998,
            Child = new Grid
            {
                Margin = new Thickness(0, -200, 0, -200),
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                Children =
                {
                    new Border
                    {
                        Width = 770,
                        CornerRadius = new CornerRadius(10),
                        Child = conteudo
                    }
                }
            }
        };
        // Visibility follows the model's EstaCarregando directly, so the overlay appears and
        // disappears with no code here.
        aviso.Bind(Visual.IsVisibleProperty, new Binding("EstaCarregando"));

        return aviso;
    }

    /// <summary>
    /// Columns 0, 2 and 4 hold the map, the vertical separator and the legends panel, with 32 px
    /// gaps at columns 1 and 3. The Auto widths come from the children: 660 px map, 3 px separator
    /// and a 520 px legends panel.
    /// </summary>
    private Grid CrieAreaTrabalho()
    {
        var area = new Grid
        {
            Margin = new Thickness(0, 24, 0, 0),
            ColumnDefinitions = new ColumnDefinitions("Auto,32,Auto,32,Auto"),
            HorizontalAlignment = HorizontalAlignment.Center,
            RowDefinitions = new RowDefinitions("587"),
            VerticalAlignment = VerticalAlignment.Stretch
        };
        // The "!" prefix negates the bound value, so the whole work area is disabled while
        // EstaCarregando is true.
        area.Bind(InputElement.IsEnabledProperty, new Binding("!EstaCarregando"));
        Grid.SetRow(area, 1);

        // The product combo has no column set, so it shares column 0 with the map. ZIndex 1 keeps
        // it above the map, and the map's 72 px top margin leaves room for the combo's 67 px
        // height.
        var comboProdutos = new VComboBox
        {
            FontSize = 32,
            CornerRadius = new CornerRadius(14),
            OpenedBorderThickness = new Thickness(4),
            VDescriptionFontSize = 30,
            VDescriptionFontWeight = FontWeight.Medium,
            BorderBrush = Pincel(CorBorda),
            BorderThickness = new Thickness(4),
            VContentFontSize = 32,
            VHeight = 67,
            VWidth = 395,
            VerticalAlignment = VerticalAlignment.Top,
            HorizontalAlignment = HorizontalAlignment.Left,
            VIsDescriptionVisible = false,
            ZIndex = 1
        };
        comboProdutos.Bind(ItemsControl.ItemsSourceProperty, new Binding("Produtos") { Mode = BindingMode.OneWay });
        comboProdutos.Bind(SelectingItemsControl.SelectedItemProperty, new Binding("ProdutoSelecionado") { Mode = BindingMode.TwoWay });
        // The handler is subscribed in addition to the two-way SelectedItem binding, so a
        // selection change both updates ProdutoSelecionado and raises this event.
        comboProdutos.SelectionChanged += this.SelectingProduto_OnSelectionChanged;
        area.Children.Add(comboProdutos);

        area.Children.Add(this.CrieMapa());

        // Only the right border edge is drawn, giving a 3 px vertical line. Its gradient runs from
        // bottom to top and is transparent at both ends, so the line fades out at top and bottom.
        var separador = new Border
        {
            BorderThickness = new Thickness(0, 0, 3, 0),
            Margin = new Thickness(0),
            VerticalAlignment = VerticalAlignment.Stretch,
            BorderBrush = CrieGradienteSeparador(new RelativePoint(0, 1, RelativeUnit.Relative), new RelativePoint(0, 0, RelativeUnit.Relative))
        };
        Grid.SetColumn(separador, 2);
        area.Children.Add(separador);

        area.Children.Add(this.CriePainelLegendas());

        return area;
    }

    /// <summary>
    /// Builds the map with a popup of four figure rows over it. Each row is an icon, a label and a
    /// right-aligned value sharing one 450 px column.
    /// </summary>
    private PopupArea CrieMapa()
    {
        var informacoes = new Grid
        {
            RowDefinitions = new RowDefinitions("64,64,64,61"),
            ColumnDefinitions = new ColumnDefinitions("450"),
            Margin = new Thickness(24, 0, 24, 0)
        };
        // The figures of the popup are those of the spraying cycle that Receive keeps current.
        informacoes.Bind(DataContextProperty, new Binding("ApresentacaoCiclo"));

        // The speed label sets Text directly, while the other three use Inlines to append a
        // literal unit after the localized name.
        var rotuloVelocidade = CrieRotulo(0);
        rotuloVelocidade.Text = StringsLiquido.VelocidadeKmH;
        this.AdicioneLinhaInformacao(informacoes, 0, "IconeVelocidade", rotuloVelocidade, "VelocidadeKmH", FontWeight.Normal, VerticalAlignment.Bottom);

        var rotuloDose = CrieRotulo(1);
        rotuloDose.Inlines!.Add(new Run(StringsLiquido.DoseReal));
        rotuloDose.Inlines.Add(" ");
        rotuloDose.Inlines.Add(new Run("(L/ha)"));
        this.AdicioneLinhaInformacao(informacoes, 1, "IconeDoseReal", rotuloDose, "LitrosPorHectareReal", FontWeight.Normal, VerticalAlignment.Bottom);

        var rotuloErro = CrieRotulo(2);
        rotuloErro.Inlines!.Add(new Run(StringsLiquido.ErroDaDose));
        rotuloErro.Inlines.Add(" ");
        rotuloErro.Inlines.Add(new Run("(%)"));
        this.AdicioneLinhaInformacao(informacoes, 2, "IconeErro", rotuloErro, "PorcentagemErroDose", FontWeight.Medium, VerticalAlignment.Stretch);

        var rotuloVazao = CrieRotulo(3);
        rotuloVazao.Inlines!.Add(new Run(StringsLiquido.Vazao));
        rotuloVazao.Inlines.Add(" ");
        rotuloVazao.Inlines.Add(new Run("(L/min)"));
        // Passing null leaves the last row without a bottom separator, so lines appear only
        // between rows.
        this.AdicioneLinhaInformacao(informacoes, 3, "IconeRPM", rotuloVazao, "LitrosPorMinutoReal", FontWeight.Medium, null);

        var componenteMapa = new Mapa3DLightComponent
        {
            HorizontalAlignment = HorizontalAlignment.Stretch,
            VerticalAlignment = VerticalAlignment.Stretch
        };
        // OneWayToSource sends the component's IMapa into the model's Mapa property and never
        // writes the model value back to the component.
        componenteMapa.Bind(Mapa3DLightComponent.IMapaProperty, new Binding("Mapa") { Mode = BindingMode.OneWayToSource });

        // The popup's 0.5 opacity applies to the whole border, text included, so the map stays
        // visible through it. Light dismiss lets a tap outside close it.
        var mapa = new PopupArea
        {
            IsLightDismissEnabled = true,
            Margin = new Thickness(0, 72, 0, 0),
            Width = 660,
            Height = 480,
            Popup = new Border
            {
                Background = Pincel(CorFundo),
                BorderBrush = Pincel(CorDestaque),
                Opacity = 0.5,
                CornerRadius = new CornerRadius(12),
                BorderThickness = new Thickness(4),
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                Child = informacoes
            },
            Content = componenteMapa
        };
        Grid.SetColumn(mapa, 0);
        // The popup's visibility is driven by the model property PopupInformacoesVisivel.
        mapa.Bind(PopupArea.PopupIsVisibleProperty, new Binding("PopupInformacoesVisivel"));

        return mapa;
    }

    /// <summary>
    /// The 54 px left margin moves the label clear of the 36 px icon that AdicioneLinhaInformacao
    /// places in the same row.
    /// </summary>
    private static TextBlock CrieRotulo(int linha)
    {
        var rotulo = new TextBlock
        {
            Margin = new Thickness(54, 0, 0, 0),
            FontSize = 30,
            FontWeight = FontWeight.Medium,
            Foreground = Pincel(CorBranca),
            VerticalAlignment = VerticalAlignment.Center
        };
        Grid.SetRow(rotulo, linha);

        return rotulo;
    }

    /// <summary>
    /// Adds one popup row: a 36×38 icon at the left, the given label, and a bound value
    /// right-aligned across the row, all in the same cell. They share a cell and are kept apart
    /// only by alignment and the label margin.
    /// </summary>
    private void AdicioneLinhaInformacao(Grid grade, int linha, string chaveIcone, TextBlock rotulo, string caminhoValor, FontWeight pesoValor, VerticalAlignment? alinhamentoSeparador)
    {
        var icone = new PathIcon
        {
            HorizontalAlignment = HorizontalAlignment.Left,
            Data = this.ObtenhaIcone(chaveIcone),
            Foreground = Pincel(CorIcone),
            Height = 38,
            VerticalAlignment = VerticalAlignment.Center,
            Width = 36
        };
        Grid.SetRow(icone, linha);
        grade.Children.Add(icone);

        grade.Children.Add(rotulo);

        var valor = new TextBlock
        {
            HorizontalAlignment = HorizontalAlignment.Stretch,
            TextAlignment = TextAlignment.Right,
            FontSize = 30,
            FontWeight = pesoValor,
            Foreground = Pincel(CorBranca),
            VerticalAlignment = VerticalAlignment.Center
        };
        Grid.SetRow(valor, linha);
        // The value is formatted with two decimals in the current culture, e.g. 12.5 becomes
        // "12.50" or "12,50". Any bound numeric property of the cycle model is shown this way.
        valor.Bind(TextBlock.TextProperty, new Binding(caminhoValor) { StringFormat = "{0:F2}" });
        grade.Children.Add(valor);

        // A null alignment means no separator is drawn under this row.
        if (alinhamentoSeparador is null)
            return;

        // Only the bottom edge is drawn, giving a 3 px line across the row. It fades in and out
        // horizontally from left to right.
        var separador = new Border
        {
            BorderThickness = new Thickness(0, 0, 0, 3),
            HorizontalAlignment = HorizontalAlignment.Stretch,
            VerticalAlignment = alinhamentoSeparador.Value,
            BorderBrush = CrieGradienteSeparador(new RelativePoint(0, 0, RelativeUnit.Relative), new RelativePoint(1, 0, RelativeUnit.Relative))
        };
        Grid.SetRow(separador, linha);
        grade.Children.Add(separador);
    }

    /// <summary>
    /// Builds column 4: a title, the sensor combo, the legend combo, the interval line showing the
    /// unit of the selected sensor, and the scrolling legend items, spaced 16 px apart.
    /// </summary>
    private StackPanel CriePainelLegendas()
    {
        var painel = new StackPanel { Spacing = 16 };
        Grid.SetColumn(painel, 4);

        var titulo = new TextBlock
        {
            FontSize = 32,
            FontWeight = FontWeight.SemiBold,
            Foreground = Pincel(CorIcone),
            Margin = new Thickness(0),
            Text = StringsLiquido.LegendasSensores,
            VerticalAlignment = VerticalAlignment.Top
        };
        Grid.SetColumn(titulo, 2);
        painel.Children.Add(titulo);

        var comboSensores = new VComboBox
        {
            FontSize = 32,
            CornerRadius = new CornerRadius(14),
            OpenedBorderThickness = new Thickness(4),
            VDescriptionFontSize = 30,
            VDescriptionFontWeight = FontWeight.Medium,
            BorderBrush = Pincel(CorBorda),
            BorderThickness = new Thickness(4),
            VContentFontSize = 32,
            VHeight = 67,
            VWidth = 520,
            VerticalAlignment = VerticalAlignment.Top,
            HorizontalAlignment = HorizontalAlignment.Left,
            VIsDescriptionVisible = false
        };
        comboSensores.Bind(ItemsControl.ItemsSourceProperty, new Binding("Sensores") { Mode = BindingMode.OneWay });
        comboSensores.Bind(SelectingItemsControl.SelectedItemProperty, new Binding("SensorSelecionado") { Mode = BindingMode.TwoWay });
        comboSensores.SelectionChanged += this.SelectingSensor_OnSelectionChanged;
        painel.Children.Add(comboSensores);

        // Unlike the sensor combo, this one shows a placeholder when nothing is selected, and it
        // renders each item through a custom template.
        var comboLegendas = new VComboBox
        {
            FontSize = 32,
            VContentFontSize = 32,
            VHeight = 67,
            VWidth = 520,
            CornerRadius = new CornerRadius(14),
            OpenedBorderThickness = new Thickness(4),
            VDescriptionFontSize = 30,
            VDescriptionFontWeight = FontWeight.Medium,
            BorderBrush = Pincel(CorBorda),
            BorderThickness = new Thickness(4),
            PlaceholderText = StringsLiquido.ApresentacaoListaDeAlarmesComboBoxPlaceholder,
            VerticalAlignment = VerticalAlignment.Top,
            HorizontalAlignment = HorizontalAlignment.Left,
            VIsDescriptionVisible = false,
            ItemTemplate = CrieModeloLegendaSelecionavel()
        };
        comboLegendas.Bind(ItemsControl.ItemsSourceProperty, new Binding("LegendasSensores") { Mode = BindingMode.OneWay });
        comboLegendas.Bind(SelectingItemsControl.SelectedItemProperty, new Binding("LegendaSensorSelecionada") { Mode = BindingMode.TwoWay });
        // As with the other combos, the event is raised alongside the two-way binding to
        // LegendaSensorSelecionada.
        comboLegendas.SelectionChanged += this.SelectingLegenda_OnSelectionChanged;
        painel.Children.Add(comboLegendas);

        var intervalo = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 16 };
        intervalo.Children.Add(new TextBlock
        {
            FontSize = 24,
            FontWeight = FontWeight.Normal,
            Foreground = Pincel(CorBranca),
            VerticalAlignment = VerticalAlignment.Center,
            TextAlignment = TextAlignment.Center,
            HorizontalAlignment = HorizontalAlignment.Center,
            Text = StringsLiquido.Intervalo
        });

        var unidade = new TextBlock
        {
            FontSize = 26,
            FontWeight = FontWeight.Normal,
            Foreground = Pincel(CorBranca),
            VerticalAlignment = VerticalAlignment.Center,
            TextAlignment = TextAlignment.Center,
            HorizontalAlignment = HorizontalAlignment.Center
        };
        // This binding finds this control by walking up the visual tree and reads
        // ModeloApresentacao.SensorSelecionado from it, instead of using the inherited
        // DataContext. It therefore resolves only once the panel is attached. The converter is
        // read from the resources stored at the start of InitializeComponent, and the cast
        // requires that entry to be a value converter.
        unidade.Bind(TextBlock.TextProperty, new Binding("ModeloApresentacao.SensorSelecionado")
        {
            RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor)
            {
                AncestorType = typeof(ApresentacaoMapaTrabalho),
                Tree = TreeType.Visual
            },
            Converter = (IValueConverter)this.Resources["SensorToUnitConverter"]!
        });
        intervalo.Children.Add(unidade);
        painel.Children.Add(intervalo);

        var itensLegenda = new ItemsControl
        {
            HorizontalAlignment = HorizontalAlignment.Stretch,
            Background = Pincel(CorTransparente),
            ItemTemplate = CrieModeloItemLegenda()
        };
        // The item source path is resolved against the inherited model DataContext, like the
        // combos above it.
        itensLegenda.Bind(ItemsControl.ItemsSourceProperty, new Binding("ItensLegenda"));
        // The legend list scrolls inside the fixed 587 px row instead of growing the panel: the
        // stack panel gives it unbounded height, so it is held to the 322 px that the title, the
        // two combos, the interval line and their spacing leave of the row.
        painel.Children.Add(new ScrollViewer { Content = itensLegenda, MaxHeight = 322 });

        return painel;
    }

    /// <summary>
    /// The three map buttons sit centred at the bottom of the body row. The 188 px right margin
    /// narrows the space they centre in, moving the group 94 px left of the screen's middle. They
    /// are disabled during loading like the work area.
    /// </summary>
    private StackPanel CrieBotoesMapa()
    {
        var botoes = new StackPanel
        {
            HorizontalAlignment = HorizontalAlignment.Center,
            Margin = new Thickness(0, 0, 188, 48),
            Orientation = Orientation.Horizontal,
            Spacing = 24,
            VerticalAlignment = VerticalAlignment.Bottom,
            ZIndex = 1
        };
        Grid.SetRow(botoes, 1);
        botoes.Bind(InputElement.IsEnabledProperty, new Binding("!EstaCarregando"));

        // Icon sizes differ per button (22, 38 and 24 px) inside the same 72 px button, presumably
        // to balance glyphs of different shapes.
        botoes.Children.Add(this.CrieBotaoMapa("ComandoZoomOut", "IconeZoomOut", 22));
        botoes.Children.Add(this.CrieBotaoMapa("ComandoCentralizarView", "IconeCentralizarView", 38));
        botoes.Children.Add(this.CrieBotaoMapa("ComandoZoomIn", "IconeZoomIn", 24));

        return botoes;
    }

    /// <summary>
    /// Creates a 72×72 map button whose command is bound by path on the model. The same geometry is
    /// used for normal and pressed states, and only the background changes when pressed.
    /// </summary>
    private VButton CrieBotaoMapa(string caminhoComando, string chaveIcone, double tamanhoIcone)
    {
        var botao = new VButton
        {
            VNormalBackground = Pincel(CorDestaque),
            VPressedBackground = Pincel(CorBorda),
            VIconNormalForeground = Pincel(CorPreta),
            VIconPressedForeground = Pincel(CorPreta),
            VIconOneHorizontalAlignment = HorizontalAlignment.Center,
            VIconOneVerticalAlignment = VerticalAlignment.Center,
            VIconOneHeight = tamanhoIcone,
            VIconOneWidth = tamanhoIcone,
            VNormalIconOne = this.ObtenhaIcone(chaveIcone),
            VPressedIconOne = this.ObtenhaIcone(chaveIcone),
            VCornerRadius = new CornerRadius(8),
            Width = 72,
            Height = 72
        };
        botao.Bind(Button.CommandProperty, new Binding(caminhoComando));

        return botao;
    }

    /// <summary>
    /// The back button sits bottom-left of the body row. Its 48 px bottom margin matches the map
    /// buttons, so both groups share a baseline. Its command is bound to ComandoVoltar on the
    /// model.
    /// </summary>
    private VButton CrieBotaoVoltar()
    {
        var botao = new VButton
        {
            Width = 172,
            Height = 70,
            Margin = new Thickness(48, 0, 0, 48),
            HorizontalAlignment = HorizontalAlignment.Left,
            VerticalAlignment = VerticalAlignment.Bottom,
            FontFamily = new FontFamily("Roboto"),
            VBorderThickness = new Thickness(2),
            VCornerRadius = new CornerRadius(100),
            VFontSize = 32,
            VFontWeight = FontWeight.SemiBold,
            VNormalBackground = Pincel(CorTransparente),
            VNormalBorderBrush = Pincel(CorIcone),
            VNormalForeground = Pincel(CorIcone),
            VPressedBackground = Pincel(CorBorda),
            VPressedForeground = Pincel(CorPreta),
            VText = StringsLiquido.Voltar,
            VTextHorizontalAlignment = HorizontalAlignment.Center,
            VTextVerticalAlignment = VerticalAlignment.Center
        };
        Grid.SetRow(botao, 1);
        botao.Bind(Button.CommandProperty, new Binding("ComandoVoltar"));

        return botao;
    }

    /// <summary>
    /// The key must already be stored in this control's Resources by InitializeComponent. The cast
    /// requires the stored value to be a Geometry.
    /// </summary>
    private Geometry ObtenhaIcone(string chave)
    {
        return (Geometry)this.Resources[chave]!;
    }

    /// <summary>
    /// A new immutable brush is created on every call, so each element gets its own instance for
    /// the same colour.
    /// </summary>
    private static IBrush Pincel(uint cor)
    {
        return new ImmutableSolidColorBrush(cor);
    }

    /// <summary>
    /// The stops go from transparent to the border colour at the midpoint and back to transparent.
    /// The points are relative, so the fade scales with the size of whichever border uses it,
    /// vertical or horizontal depending on the points passed.
    /// </summary>
    private static IBrush CrieGradienteSeparador(RelativePoint inicio, RelativePoint fim)
    {
        return new LinearGradientBrush
        {
            StartPoint = inicio,
            EndPoint = fim,
            GradientStops =
            {
                new GradientStop(Color.FromUInt32(CorTransparente), 0),
                new GradientStop(Color.FromUInt32(CorBorda), 0.5),
                new GradientStop(Color.FromUInt32(CorTransparente), 1)
            }
        };
    }
}
