/*
 * Drives a templated spray-navigation screen. Its styled and direct properties carry the
 * configuration name, map, controller model, basic spray commands, refresh command, product dose
 * and alarm list between the control and its bindings. Each time a template is applied, the
 * control first detaches handlers from the parts it found before, then looks up its named parts
 * and attaches Expanded/Unexpanded handlers. Opening one panel hides the parts next to it, and
 * closing it shows them again. The top menu part also starts a timer when it expands and stops it
 * when it collapses.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Threading;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Mapa.Mensagens.Mapas.Dados;
using Solribex.Maquina.Apresentacao.Avalonia.Componentes.Navegacao;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Base;
using Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Componentes;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;
using Solribex.Maquina.Mensagens.ModuloControlador.Alarmes.Dados;
using Solribex.Validation;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.Apresentacao.Navegacao
{
    public class Pulverizacao1PSemGuia : TemplatedControl
    {

        /// <summary>
        /// Registered with a default text, so the property reads that string until a binding or
        /// setter replaces it.
        /// </summary>
        public static readonly StyledProperty<string> NomeConfiguracaoProperty =
       AvaloniaProperty.Register<Pulverizacao1PSemGuia,
           string>("NomeConfiguracao", "Nome da Configuracao");

        /// <summary>
        /// The default binding mode is OneWayToSource. A binding declared without a mode therefore
        /// pushes this control's Mapa value out to the source instead of reading from it.
        /// </summary>
        public static readonly StyledProperty<IMapa3DLight> MapaProperty =
       AvaloniaProperty.Register<Pulverizacao1PSemGuia,
           IMapa3DLight>(nameof(Mapa), default, false, Avalonia.Data.BindingMode.OneWayToSource);

        public static readonly StyledProperty<ModeloControladorPulverizacao> ModeloControladorProperty =
       AvaloniaProperty.Register<Pulverizacao1PSemGuia,
           ModeloControladorPulverizacao>(nameof(ModeloControlador));

        public static readonly StyledProperty<ComandosPulverizacaoBasica> PulverizacaoBasicaProperty =
       AvaloniaProperty.Register<Pulverizacao1PSemGuia,
           ComandosPulverizacaoBasica>(nameof(PulverizacaoBasica));

        public static readonly StyledProperty<ICommand> AtualizarProperty =
       AvaloniaProperty.Register<Pulverizacao1PSemGuia,
           ICommand>(nameof(Atualizar));

        /// <summary>
        /// The default binding mode is TwoWay, so a change on either side of a binding without an
        /// explicit mode reaches the other side.
        /// </summary>
        public static readonly StyledProperty<float> DoseProduto1Property =
       AvaloniaProperty.Register<Pulverizacao1PSemGuia,
           float>(nameof(DoseProduto1), default, false, Avalonia.Data.BindingMode.TwoWay);

        /// <summary>
        /// A direct property keeps its value in the alarmes field rather than the styled-property
        /// store. The getter and setter lambdas route Avalonia's reads and writes through the CLR
        /// property.
        /// </summary>
        public static readonly DirectProperty<Pulverizacao1PSemGuia, ObservableCollection<Alarme>> AlarmesProperty =
            AvaloniaProperty.RegisterDirect<Pulverizacao1PSemGuia, ObservableCollection<Alarme>>(
                nameof(Alarmes),
                o => o.Alarmes,
                (o, v) => o.Alarmes = v);

        private ObservableCollection<Alarme> alarmes;
        /// <summary>
        /// Created once together with the control. The top-menu handlers start and stop this same
        /// instance on every expand and collapse.
        /// </summary>
        readonly DispatcherTimer closeMenuTimer = new DispatcherTimer();

        /// <summary>
        /// These template parts stay null until OnApplyTemplate finds them. The event handlers
        /// dereference them with ! on that basis, because they are attached only after the lookups.
        /// </summary>
        private InfoTempoLiquido? panelTempo;
        private InfoDoseLiquido1P? panelDose;
        private VStatusButton? botaoCorte;
        private InfoControladorStatus? panelStatus;
        private ControleMapa? controleMapa;
        private ControleSecoes? controleSecoes;
        private VButton? botaoAlarme;
        private MenuNavegacaoPulverizacao? botaoSuperior;
        public string NomeConfiguracao
        {
            get => GetValue(NomeConfiguracaoProperty);
            set => SetValue(NomeConfiguracaoProperty, value);
        }

        public IMapa3DLight Mapa
        {
            get => GetValue(MapaProperty);
            set => SetValue(MapaProperty, value);
        }

        public ModeloControladorPulverizacao ModeloControlador
        {
            get => GetValue(ModeloControladorProperty);
            set => SetValue(ModeloControladorProperty, value);
        }
        public ObservableCollection<Alarme> Alarmes
        {
            get => alarmes;
            // SetAndRaise writes the field and raises the change only when the new collection
            // differs from the current one. Assigning the same instance again raises nothing.
            set => SetAndRaise(AlarmesProperty, ref alarmes, value);
        }

        public ComandosPulverizacaoBasica PulverizacaoBasica
        {
            get => GetValue(PulverizacaoBasicaProperty);
            set => SetValue(PulverizacaoBasicaProperty, value);
        }

        public ICommand Atualizar
        {
            get => GetValue(AtualizarProperty);
            set => SetValue(AtualizarProperty, value);
        }
        public float DoseProduto1
        {
            get => GetValue(DoseProduto1Property);
            set => SetValue(DoseProduto1Property, value);
        }

        protected override void OnApplyTemplate(TemplateAppliedEventArgs e)
        {
            base.OnApplyTemplate(e);

            // Handlers are detached from the previous template's parts before the fields are
            // overwritten. The conditions match the attach blocks below, so each handler added
            // earlier is removed, and applying a template again leaves no old part subscribed and
            // no handler doubled.
            if (panelTempo != null && panelDose != null)
            {
                panelTempo.Expanded -= PanelTempoExpanded;
                panelTempo.Unexpanded -= PanelTempoUnexpanded;

                panelDose.Expanded -= PanelDoseExpanded;
                panelDose.Unexpanded -= PanelDoseUnexpanded;
            }

            // The status panel's handlers are tied to the cut button being present because those
            // handlers toggle its visibility.
            if (botaoCorte != null && panelStatus != null)
            {
                panelStatus.Expanded -= PanelStatusExpanded;
                panelStatus.Unexpanded -= PanelStatusUnexpanded;
            }

            // Only controleSecoes is touched by the map handlers, but this condition also requires
            // botaoSuperior, both here and when attaching.
            if (controleMapa != null && botaoSuperior != null && controleSecoes != null)
            {
                controleMapa.Expanded -= ControleMapaExpanded;
                controleMapa.Unexpanded -= ControleMapaUnexpanded;
            }

            if (botaoSuperior != null)
            {
                botaoSuperior.Expanded -= BotaoSuperior_Expanded;
                botaoSuperior.Unexpanded -= BotaoSuperior_Unexpanded;
            }

            // The template must provide every PART_ name below; the lookups are typed, so a part
            // of another type makes Find throw.
            panelTempo = e.NameScope.Find<InfoTempoLiquido>("PART_panelTempo");
            panelDose = e.NameScope.Find<InfoDoseLiquido1P>("PART_panelDose");

            botaoAlarme = e.NameScope.Find<VButton>("PART_panelAlarme");

            botaoCorte = e.NameScope.Find<VStatusButton>("PART_botaoCorte");
            panelStatus = e.NameScope.Find<InfoControladorStatus>("PART_panelStatus");
            botaoSuperior = e.NameScope.Find<MenuNavegacaoPulverizacao>("PART_botaoSuperior");

            controleSecoes = e.NameScope.Find<ControleSecoes>("PART_controleSecoes");
            controleMapa = e.NameScope.Find<ControleMapa>("PART_cortroleMapa");


            // The presence of each part is checked only after every lookup has run, and each check
            // names the field that must be set.
            Verify.Operation(panelTempo != null, nameof(panelTempo), "O template nao foi encontrado");
            Verify.Operation(panelDose != null, nameof(panelDose), "O template nao foi encontrado");


            Verify.Operation(botaoCorte != null, nameof(botaoCorte), "O template nao foi encontrado");
            Verify.Operation(panelStatus != null, nameof(panelStatus), "O template nao foi encontrado");
            Verify.Operation(botaoSuperior != null, nameof(botaoSuperior), "O template nao foi encontrado");
            Verify.Operation(controleSecoes != null, nameof(controleSecoes), "O template nao foi encontrado");

            Verify.Operation(controleMapa != null, nameof(controleMapa), "O template nao foi encontrado");
            Verify.Operation(botaoAlarme != null, nameof(botaoAlarme), "O template nao foi encontrado");

            // Handlers are attached under the same conditions as the detach blocks above, which
            // keeps the two sides paired across template changes.
            if (panelTempo != null && panelDose != null)
            {
                panelTempo.Expanded += PanelTempoExpanded;
                panelTempo.Unexpanded += PanelTempoUnexpanded;

                panelDose.Expanded += PanelDoseExpanded;
                panelDose.Unexpanded += PanelDoseUnexpanded;
            }

            if (botaoCorte != null && panelStatus != null)
            {
                panelStatus.Expanded += PanelStatusExpanded;
                panelStatus.Unexpanded += PanelStatusUnexpanded;
            }

            if (controleMapa != null && botaoSuperior != null && controleSecoes != null)
            {
                controleMapa.Expanded += ControleMapaExpanded;
                controleMapa.Unexpanded += ControleMapaUnexpanded;
            }

            if (botaoSuperior != null)
            {
                botaoSuperior.Expanded += BotaoSuperior_Expanded;
                botaoSuperior.Unexpanded += BotaoSuperior_Unexpanded;
            }
        }

        /// <summary>
        /// Stops the timer that BotaoSuperior_Expanded started, then sets the menu's IsExpanded to
        /// false to match the event.
        /// </summary>
        private void BotaoSuperior_Unexpanded(object? sender, Avalonia.Interactivity.RoutedEventArgs e)
        {
            closeMenuTimer.Stop();
            botaoSuperior!.IsExpanded = false;
        }

        /// <summary>
        /// Sets IsExpanded before starting the timer, so the menu is already marked open when
        /// timing begins.
        /// </summary>
        private void BotaoSuperior_Expanded(object? sender, Avalonia.Interactivity.RoutedEventArgs e)
        {
            botaoSuperior!.IsExpanded = true;
            closeMenuTimer.Start();
        }

        /// <summary>
        /// Opening the time panel hides the dose panel and the alarm button. For example, expanding
        /// time hides dose and alarm, and collapsing it runs PanelTempoUnexpanded, which shows both
        /// again.
        /// </summary>
        private void PanelTempoExpanded(object? sender, Avalonia.Interactivity.RoutedEventArgs e)
        {
            panelDose!.IsVisible = false;
            botaoAlarme!.IsVisible = false;
        }

        /// <summary>
        /// The dose panel and the alarm button are shown again here.
        /// </summary>
        private void PanelTempoUnexpanded(object? sender, Avalonia.Interactivity.RoutedEventArgs e)
        {
            // Visibility is set back to true without regard to what it was before the time panel
            // opened.
            panelDose!.IsVisible = true;
            botaoAlarme!.IsVisible = true;
        }

        /// <summary>
        /// This mirrors PanelTempoExpanded: the dose panel hides the time panel and the alarm
        /// button, and PanelDoseUnexpanded restores them.
        /// </summary>
        private void PanelDoseExpanded(object? sender, Avalonia.Interactivity.RoutedEventArgs e)
        {
            panelTempo!.IsVisible = false;
            botaoAlarme!.IsVisible = false;
        }

        private void PanelDoseUnexpanded(object? sender, Avalonia.Interactivity.RoutedEventArgs e)
        {
            // As with the time panel, both parts become visible again whatever their earlier state
            // was.
            panelTempo!.IsVisible = true;
            botaoAlarme!.IsVisible = true;
        }

        /// <summary>
        /// The status panel and the cut button take turns on screen. Expanding status hides the cut
        /// button, and collapsing status shows it again.
        /// </summary>
        private void PanelStatusExpanded(object? sender, Avalonia.Interactivity.RoutedEventArgs e)
        {
            botaoCorte!.IsVisible = false;
        }

        private void PanelStatusUnexpanded(object? sender, Avalonia.Interactivity.RoutedEventArgs e)
        {
            botaoCorte!.IsVisible = true;
        }

        /// <summary>
        /// The section control is hidden while the map control is expanded, and
        /// ControleMapaUnexpanded makes it visible again.
        /// </summary>
        private void ControleMapaExpanded(object? sender, Avalonia.Interactivity.RoutedEventArgs e)
        {
            controleSecoes!.IsVisible = false;
        }

        private void ControleMapaUnexpanded(object? sender, Avalonia.Interactivity.RoutedEventArgs e)
        {
            controleSecoes!.IsVisible = true;
        }

    }
}
