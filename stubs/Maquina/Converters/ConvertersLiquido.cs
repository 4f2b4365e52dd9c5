// Stand-in for the maker's Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Converters:
// the colours of an alarm's priority badge.
using Avalonia.Data.Converters;
using Avalonia.Media;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Converters;

public static class ConvertersLiquido
{
    public static readonly IValueConverter PrioridadeToBackgroundConverter =
        new FuncValueConverter<string?, IBrush>(prioridade => prioridade switch
        {
            "Alta" => new SolidColorBrush(0xFFFC1D2F),
            "Média" => new SolidColorBrush(0xFFFFC83D),
            _ => new SolidColorBrush(0xFF5DE4FF)
        });

    public static readonly IValueConverter PrioridadeToForegroundConverter =
        new FuncValueConverter<string?, IBrush>(prioridade => prioridade == "Alta" ? Brushes.White : Brushes.Black);
}
