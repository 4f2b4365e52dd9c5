// Stand-in for the maker's Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Converters:
// the unit of a sensor's figures, from the sensor's name.
using System;
using System.Globalization;
using Avalonia.Data.Converters;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Converters;

public class SensorToUnitConverter : IValueConverter
{
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) =>
        value is string sensor && sensor.Contains("RPM", StringComparison.OrdinalIgnoreCase) ? "(RPM)" : "(L/ha)";

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
        throw new NotSupportedException();
}
