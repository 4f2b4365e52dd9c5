// Stand-in for the maker's Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Converters:
// a colour (or its ARGB value or text) to a solid brush.
using System;
using System.Globalization;
using Avalonia.Data.Converters;
using Avalonia.Media;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Converters;

public class ConverterColorToBrush : IValueConverter
{
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) => value switch
    {
        Color cor => new SolidColorBrush(cor),
        uint argb => new SolidColorBrush(argb),
        string texto when Color.TryParse(texto, out var cor) => new SolidColorBrush(cor),
        _ => null
    };

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
        (value as ISolidColorBrush)?.Color;
}
