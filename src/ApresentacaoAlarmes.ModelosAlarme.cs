/*
 * Builds, entirely in code, the visual tree for one alarm row: a fixed-height Border with a fading
 * rule on its bottom edge, holding a horizontal StackPanel of five 236-wide columns for date and
 * time, name, description, priority and situation. Each column binds by property name to the row's
 * data context, so the same tree can show any item that exposes DataHora, Nome, Descricao,
 * Prioridade and Situacao. In the priority column, one Prioridade value sets the badge background,
 * the text colour and the text itself. The root carries its own name scope so the priority text
 * can be found by name inside one row.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Converters;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.Apresentacao;

public partial class ApresentacaoAlarmes
{
    private partial class ModelosAlarme
    {
        /// <summary>
        /// Each call creates a new tree, name scope and set of bindings, so every row owns its
        /// controls and nothing is shared between calls; the root Border is returned as object, and
        /// its bindings only take effect once a data context reaches the root or an ancestor.
        /// </summary>
        public static object CriarItemAlarme(IServiceProvider serviceProvider)
        {
            var raiz = new Border();
            // Giving each row's root its own NameScope lets every row register the same name
            // TextoPrioridade without clashing with other rows.
            var nomes = new NameScope();
            NameScope.SetNameScope(raiz, nomes);
            // Only the bottom edge is drawn, which gives a one-unit rule between rows; the fixed
            // 82 height leaves room for the 50-high badge.
            raiz.BorderThickness = new Thickness(0, 0, 0, 1);
            raiz.Height = 82;

            // The stops are transparent at 0 and 1 and opaque at 0.5, so the rule is strongest in
            // the middle and fades toward both ends; because they are symmetric, swapping
            // StartPoint and EndPoint would look the same.
            var gradiente = new LinearGradientBrush
            {
                EndPoint = new RelativePoint(0, 0, RelativeUnit.Relative),
                StartPoint = new RelativePoint(1, 0, RelativeUnit.Relative)
            };
            gradiente.GradientStops.Add(new GradientStop { Color = Color.FromUInt32(0x00FFFFFF), Offset = 0 });
            gradiente.GradientStops.Add(new GradientStop { Color = Color.FromUInt32(0xFF43B6DB), Offset = 0.5 });
            gradiente.GradientStops.Add(new GradientStop { Color = Color.FromUInt32(0x00FFFFFF), Offset = 1 });
            raiz.BorderBrush = gradiente;

            var painel = new StackPanel();
            raiz.Child = painel;
            painel.Orientation = Orientation.Horizontal;
            painel.Spacing = 1;

            var textoDataHora = new TextBlock();
            painel.Children.Add(textoDataHora);
            textoDataHora.Padding = new Thickness(10, 0, 10, 0);
            // Binding paths are plain strings, so renaming a property on the item type breaks the
            // column only at run time, not at build.
            textoDataHora.Bind(TextBlock.TextProperty, new Binding("DataHora"));
            textoDataHora.FontSize = 28;
            textoDataHora.FontWeight = FontWeight.Medium;
            textoDataHora.TextAlignment = TextAlignment.Center;
            textoDataHora.Foreground = new ImmutableSolidColorBrush(0xFFFFFFFF);
            textoDataHora.HorizontalAlignment = HorizontalAlignment.Center;
            // Only this column wraps, so a long date and time string grows downward within its 236
            // width rather than pushing the other columns to the right.
            textoDataHora.TextWrapping = TextWrapping.Wrap;
            textoDataHora.VerticalAlignment = VerticalAlignment.Center;
            // Five columns of 236, 1 apart like the headers, fill the 1184 table: 5 × 236 + 4 =
            // 1184.
            textoDataHora.Width = 236;

            var rotuloNome = new Label();
            painel.Children.Add(rotuloNome);
            rotuloNome.Bind(ContentControl.ContentProperty, new Binding("Nome"));
            rotuloNome.FontSize = 28;
            rotuloNome.FontWeight = FontWeight.Medium;
            rotuloNome.Foreground = new ImmutableSolidColorBrush(0xFFFFFFFF);
            rotuloNome.HorizontalAlignment = HorizontalAlignment.Center;
            rotuloNome.HorizontalContentAlignment = HorizontalAlignment.Center;
            rotuloNome.VerticalAlignment = VerticalAlignment.Center;
            rotuloNome.VerticalContentAlignment = VerticalAlignment.Center;
            rotuloNome.Width = 236;

            var rotuloDescricao = new Label();
            painel.Children.Add(rotuloDescricao);
            rotuloDescricao.Bind(ContentControl.ContentProperty, new Binding("Descricao"));
            rotuloDescricao.FontSize = 28;
            rotuloDescricao.FontWeight = FontWeight.Medium;
            rotuloDescricao.Foreground = new ImmutableSolidColorBrush(0xFFFFFFFF);
            rotuloDescricao.HorizontalAlignment = HorizontalAlignment.Center;
            rotuloDescricao.HorizontalContentAlignment = HorizontalAlignment.Center;
            rotuloDescricao.VerticalAlignment = VerticalAlignment.Center;
            rotuloDescricao.VerticalContentAlignment = VerticalAlignment.Center;
            rotuloDescricao.Width = 236;

            // The outer frame holds the full column width so the priority column lines up with the
            // others, while the badge inside it keeps its own size.
            var molduraPrioridade = new Border();
            painel.Children.Add(molduraPrioridade);
            molduraPrioridade.HorizontalAlignment = HorizontalAlignment.Left;
            molduraPrioridade.VerticalAlignment = VerticalAlignment.Top;
            molduraPrioridade.Width = 236;

            var seloPrioridade = new Border();
            molduraPrioridade.Child = seloPrioridade;
            // The same Prioridade value feeds three bindings: this background, the text colour and
            // the text below; the converters pick the colours and the text shows the value's
            // string form.
            seloPrioridade.Bind(Border.BackgroundProperty, new Binding("Prioridade")
            {
                Converter = ConvertersLiquido.PrioridadeToBackgroundConverter
            });
            seloPrioridade.CornerRadius = new CornerRadius(6, 6, 6, 6);
            seloPrioridade.HorizontalAlignment = HorizontalAlignment.Center;
            seloPrioridade.Padding = new Thickness(16.5, 7, 16.5, 7);
            // The badge is narrower than its 236 column, so it sits centred in it with 3 on each
            // side.
            seloPrioridade.Width = 230;
            seloPrioridade.Height = 50;
            seloPrioridade.VerticalAlignment = VerticalAlignment.Center;

            var textoPrioridade = new TextBlock();
            seloPrioridade.Child = textoPrioridade;
            textoPrioridade.FontSize = 24;
            textoPrioridade.FontWeight = FontWeight.Medium;
            textoPrioridade.Bind(TextBlock.ForegroundProperty, new Binding("Prioridade")
            {
                Converter = ConvertersLiquido.PrioridadeToForegroundConverter
            });
            textoPrioridade.HorizontalAlignment = HorizontalAlignment.Center;
            textoPrioridade.Name = "TextoPrioridade";
            // Register places the text in this row's scope, so it can be looked up by that name
            // within the row.
            nomes.Register("TextoPrioridade", textoPrioridade);
            textoPrioridade.Opacity = 1;
            textoPrioridade.Bind(TextBlock.TextProperty, new Binding("Prioridade"));
            textoPrioridade.VerticalAlignment = VerticalAlignment.Center;

            var rotuloSituacao = new Label();
            painel.Children.Add(rotuloSituacao);
            rotuloSituacao.Bind(ContentControl.ContentProperty, new Binding("Situacao"));
            // The situation column uses 32 rather than the 28 used elsewhere, so it reads larger
            // than the other columns.
            rotuloSituacao.FontSize = 32;
            rotuloSituacao.FontWeight = FontWeight.Medium;
            rotuloSituacao.Foreground = new ImmutableSolidColorBrush(0xFFFFFFFF);
            rotuloSituacao.HorizontalAlignment = HorizontalAlignment.Center;
            rotuloSituacao.HorizontalContentAlignment = HorizontalAlignment.Center;
            rotuloSituacao.VerticalAlignment = VerticalAlignment.Center;
            rotuloSituacao.VerticalContentAlignment = VerticalAlignment.Center;
            rotuloSituacao.Width = 236;

            return raiz;
        }
    }
}
