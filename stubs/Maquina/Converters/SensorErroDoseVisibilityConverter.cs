// Stand-in for the maker's Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Converters:
// whether the dose error is shown for a sensor (only the flow sensor measures the dose).
using System;
using System.Globalization;
using Avalonia.Data.Converters;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Converters;

public class SensorErroDoseVisibilityConverter : IValueConverter
{
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) =>
        value is string sensor && !sensor.Contains("RPM", StringComparison.OrdinalIgnoreCase);

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
        throw new NotSupportedException();
}
