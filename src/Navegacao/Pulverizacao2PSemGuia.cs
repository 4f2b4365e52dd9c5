/*
 * A templated Avalonia control lays out a spraying screen for two product doses. It exposes styled
 * properties for bindings and a direct property for the alarm list. When the template is applied,
 * it looks up its named parts and wires their Expanded and Unexpanded events. Expanding one panel
 * hides the parts that share its screen area, and unexpanding shows them again. The top menu's
 * expansion starts a ten-second timer and its collapse stops it.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;

using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Interactivity;
using Avalonia.Threading;

using Solribex.Apresentacao.Avalonia;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Infraestrutura.Dependency;
using Solribex.Maquina.Apresentacao.Avalonia.Componentes.Navegacao;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Base;
using Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Componentes;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;
using Solribex.Maquina.Mensagens.ModuloControlador.Alarmes.Dados;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.Apresentacao.Navegacao;
/// <summary>
/// Every handler reads the part fields directly, so the template must supply all of the parts
/// before any of those events can fire.
/// </summary>
public class Pulverizacao2PSemGuia : TemplatedControl
{
    /// <summary>
    /// When no value is set or bound, the configuration name defaults to "Nome da Configuracao".
    /// </summary>
    public static readonly StyledProperty<string> NomeConfiguracaoProperty = AvaloniaProperty.Register<Pulverizacao2PSemGuia, string>("NomeConfiguracao", "Nome da Configuracao");

    /// <summary>
    /// The binding mode is OneWayToSource, so a value set on this control is pushed out to the
    /// bound source rather than read from it.
    /// </summary>
    public static readonly StyledProperty<Mapa.Mensagens.Mapas.Dados.IMapa3DLight> MapaProperty = AvaloniaProperty.Register<Pulverizacao2PSemGuia, Mapa.Mensagens.Mapas.Dados.IMapa3DLight>("Mapa", null, false, Avalonia.Data.BindingMode.OneWayToSource);
    public static readonly StyledProperty<ModeloControladorPulverizacao> ModeloControladorProperty = AvaloniaProperty.Register<Pulverizacao2PSemGuia, ModeloControladorPulverizacao>("ModeloControlador");
    public static readonly StyledProperty<ComandosPulverizacaoBasica> PulverizacaoBasicaProperty = AvaloniaProperty.Register<Pulverizacao2PSemGuia, ComandosPulverizacaoBasica>("PulverizacaoBasica");
    /// <summary>
    /// Both dose properties bind two-way by default, so an edit made through the control is written
    /// back to the source, and a change in the source updates the control.
    /// </summary>
    public static readonly StyledProperty<float> DoseProduto1Property = AvaloniaProperty.Register<Pulverizacao2PSemGuia, float>("DoseProduto1", default, false, Avalonia.Data.BindingMode.TwoWay);
    public static readonly StyledProperty<float> DoseProduto2Property = AvaloniaProperty.Register<Pulverizacao2PSemGuia, float>("DoseProduto2", default,false, Avalonia.Data.BindingMode.TwoWay);
    public static readonly StyledProperty<ICommand?> AtualizarProperty = AvaloniaProperty.Register<Pulverizacao2PSemGuia, ICommand?>("Atualizar", null);
    /// <summary>
    /// This is a direct property rather than a styled one, so its value lives in the alarmes field
    /// below and carries no styling or inheritance.
    /// </summary>
    public static readonly DirectProperty<Pulverizacao2PSemGuia, ObservableCollection<Alarme>?> AlarmesProperty = AvaloniaProperty.RegisterDirect<Pulverizacao2PSemGuia, ObservableCollection<Alarme>?>(nameof(Alarmes), o => o.Alarmes, (o, v) => o.Alarmes = v);

    private ObservableCollection<Alarme>? alarmes;

#pragma warning disable IDE0060 // Remove unused parameter
    /// <summary>
    /// Its ten-second interval only starts counting when the top menu expands, and it stops when
    /// that menu collapses.
    /// </summary>
    private DispatcherTimer activateMenus = new DispatcherTimer() { Interval = TimeSpan.FromSeconds(10) };
    /// <summary>
    /// With a four-second interval, it is restarted through RestartCloseTimer.
    /// </summary>
    private DispatcherTimer closeMenuTimer = new DispatcherTimer() { Interval = TimeSpan.FromSeconds(4) };
    private InfoTempoLiquido panelTempo;
    private InfoDoseLiquido2P panelDose;
    private VStatusButton botaoCorte;
    private InfoControladorStatus panelStatus;
    private ControleMapa controleMapa;
    private ControleSecoes controleSecoes;
    private VButton botaoAlarme;
    private MenuNavegacao botaoSuperior;

    public string NomeConfiguracao
    {
        get => GetValue(NomeConfiguracaoProperty); 
        set => SetValue(NomeConfiguracaoProperty, value);
    }

    public Mapa.Mensagens.Mapas.Dados.IMapa3DLight Mapa
    {
        get => GetValue(MapaProperty);
        set => SetValue(MapaProperty, value);
    }

    public ModeloControladorPulverizacao ModeloControlador
    {
        get => GetValue(ModeloControladorProperty);
        set => SetValue(ModeloControladorProperty, value);
    }

    public ComandosPulverizacaoBasica PulverizacaoBasica
    {
        get => GetValue(PulverizacaoBasicaProperty);
        set => SetValue(PulverizacaoBasicaProperty, value);
    }


    public float DoseProduto1
    {
        get => GetValue(DoseProduto1Property);
        set => SetValue(DoseProduto1Property, value);
    }


    public float DoseProduto2
    {
        get => GetValue(DoseProduto2Property);
        set => SetValue(DoseProduto2Property, value);
    }



    public ObservableCollection<Alarme>? Alarmes
    {
        get => alarmes;
        // SetAndRaise updates the field and raises the property change only when the new
        // collection differs from the current one.
        set => SetAndRaise(AlarmesProperty, ref alarmes, value);
    }

    public ICommand? Atualizar
    { 
        get => GetValue(AtualizarProperty);
        set => SetValue(AtualizarProperty, value);
    }

    protected override void OnApplyTemplate(TemplateAppliedEventArgs e)
    {
        base.OnApplyTemplate(e);

        // The handlers are detached from the previous template's parts before the fields are
        // overwritten. Otherwise, an old template's parts would keep driving this control after
        // re-templating. Each guard repeats the condition used when attaching, so exactly the
        // handlers that were added get removed.
        if (panelTempo is not null && panelDose is not null)
        {
            panelTempo.Expanded -= PanelTempoExpanded;
            panelTempo.Unexpanded -= PanelTempoUnexpanded;
            panelDose.Expanded -= PanelDoseExpanded;
            panelDose.Unexpanded -= PanelDoseUnexpanded;     
        }

        // The status handlers are guarded by botaoCorte as well, because PanelStatusExpanded and
        // PanelStatusUnexpanded toggle that button.
        if (botaoCorte is not null && panelStatus is not null)
        {
            panelStatus.Expanded -= PanelStatusExpanded;
            panelStatus.Unexpanded -= PanelStatusUnexpanded;
        }

        // The map handlers require botaoSuperior and controleSecoes too, because both are toggled
        // when the map expands or collapses.
        if (controleMapa is not null && botaoSuperior is not null && controleSecoes is not null)
        {
            controleMapa.Expanded -= ControleMapaExpanded;
            controleMapa.Unexpanded -= ControleMapaUnexpanded;
        }

        if (botaoSuperior is not null)
        {
            botaoSuperior.Expanded -= BotaoSuperiorExpanded;
            botaoSuperior.Unexpanded -= BotaoSuperiorUnexpanded;
        }

        // The lookups depend on exact part names in the control template, including
        // "PART_cortroleMapa" and "PART_panelAlarme". A name mismatch leaves the matching field
        // null.
        panelTempo = e.NameScope.Find<InfoTempoLiquido>("PART_panelTempo");
        panelDose = e.NameScope.Find<InfoDoseLiquido2P>("PART_panelDose");
        botaoCorte = e.NameScope.Find<VStatusButton>("PART_botaoCorte");
        panelStatus = e.NameScope.Find<InfoControladorStatus>("PART_panelStatus");
        botaoSuperior = e.NameScope.Find<MenuNavegacao>("PART_botaoSuperior");
        controleSecoes = e.NameScope.Find<ControleSecoes>("PART_controleSecoes");
        controleMapa = e.NameScope.Find<ControleMapa>("PART_cortroleMapa");
        botaoAlarme = e.NameScope.Find<VButton>("PART_panelAlarme");

        // Each part is checked separately with Validation.Verify.Operation, so a missing part is
        // reported by its own field name.
        Validation.Verify.Operation(panelTempo is not null, nameof(panelTempo), "O template nao foi encontrado");
        Validation.Verify.Operation(panelDose is not null, nameof(panelDose), "O template nao foi encontrado");
        Validation.Verify.Operation(botaoCorte is not null, nameof(botaoCorte), "O template nao foi encontrado");
        Validation.Verify.Operation(panelStatus is not null, nameof(panelStatus), "O template nao foi encontrado");
        Validation.Verify.Operation(botaoSuperior is not null, nameof(botaoSuperior), "O template nao foi encontrado");
        Validation.Verify.Operation(controleSecoes is not null, nameof(controleSecoes), "O template nao foi encontrado");
        Validation.Verify.Operation(controleMapa is not null, nameof(controleMapa), "O template nao foi encontrado");
        Validation.Verify.Operation(botaoAlarme is not null, nameof(botaoAlarme), "O template nao foi encontrado");


        // The same guards are used when attaching as when detaching, which keeps each subscription
        // paired with its later removal.
        if (panelTempo is not null && panelDose is not null)
        {
            panelTempo.Expanded += PanelTempoExpanded;
            panelTempo.Unexpanded += PanelTempoUnexpanded;
            panelDose.Expanded += PanelDoseExpanded;
            panelDose.Unexpanded += PanelDoseUnexpanded;
        }

        if (botaoCorte is not null && panelStatus is not null)
        {
            panelStatus.Expanded += PanelStatusExpanded;
            panelStatus.Unexpanded += PanelStatusUnexpanded;
        }

        if (controleMapa is not null && botaoSuperior is not null && controleSecoes is not null)
        {
            controleMapa.Expanded += ControleMapaExpanded;
            controleMapa.Unexpanded += ControleMapaUnexpanded;
        }


        if (botaoSuperior is not null)
        {
            botaoSuperior.Expanded += BotaoSuperiorExpanded;
            botaoSuperior.Unexpanded += BotaoSuperiorUnexpanded;
        }
    }

    private void RestartCloseTimer()
    {
        // Stopping before starting resets the countdown, so each call gives a full four seconds
        // from that moment.
        closeMenuTimer.Stop();
        closeMenuTimer.Start();
    }

    private void BotaoSuperiorUnexpanded(object? sender, RoutedEventArgs e)
    {
        // Collapsing the menu stops the ten-second timer, and the next expansion starts a fresh
        // countdown.
        activateMenus.Stop();
    }

    private void BotaoSuperiorExpanded(object? sender, RoutedEventArgs e)
    {
        activateMenus.Start();
    }



    /// <summary>
    /// The dose panel and the alarm button are restored when this panel closes.
    /// </summary>
    private void PanelTempoExpanded(object? sender, RoutedEventArgs e)
    {
        // The time and dose panels hide each other, and either one hides the alarm button, so only
        // one of them is open on screen at a time.
        panelDose.IsVisible = false;
        botaoAlarme.IsVisible = false;
    }

    private void PanelTempoUnexpanded(object? sender, RoutedEventArgs e)
    {
        // Unexpanding sets both parts visible unconditionally, whatever their state was before the
        // panel expanded.
        panelDose.IsVisible = true;
        botaoAlarme.IsVisible = true;
    }

    private void PanelDoseExpanded(object? sender, RoutedEventArgs e)
    {
        // This mirrors the time panel's handler: an expanded dose panel hides the time panel and
        // the alarm button.
        panelTempo.IsVisible = false;
        botaoAlarme.IsVisible = false;
    }

    private void PanelDoseUnexpanded(object? sender, RoutedEventArgs e)
    {
        panelTempo.IsVisible = true;
        botaoAlarme.IsVisible = true;
    }

    private void PanelStatusExpanded(object? sender, RoutedEventArgs e)
    {
        // The status panel and the cut button share screen space, so the button is hidden while
        // the panel is expanded.
        botaoCorte.IsVisible = false;
    }

    private void PanelStatusUnexpanded(object? sender, RoutedEventArgs e)
    {
        // The cut button is shown again when the status panel collapses.
        botaoCorte.IsVisible = true;
    }

    private void ControleMapaExpanded(object? sender, RoutedEventArgs e)
    {
        // An expanded map hides both the section control and the top menu. Because hiding the menu
        // does not raise its Unexpanded event, the activateMenus timer started earlier keeps
        // running.
        controleSecoes.IsVisible = false;
        botaoSuperior.IsVisible = false;
    }

    private void ControleMapaUnexpanded(object? sender, RoutedEventArgs e)
    {
        // Both parts are restored together when the map collapses, which is why all three parts
        // must exist before these handlers are attached.
        controleSecoes.IsVisible = true;
        botaoSuperior.IsVisible = true;
    }
}
