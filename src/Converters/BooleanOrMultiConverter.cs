/*
 * Reduces a list of bound values to one boolean by logical OR: the first true found returns true,
 * and null or non-boolean entries count as false.
 */
using Avalonia.Data.Converters;
using System;
using System.Collections.Generic;
using System.Globalization;


namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.Apresentacao.Converters;

public sealed class BooleanOrMultiConverter : IMultiValueConverter
{
    public object? Convert(
       IList<object?>? values,
       Type targetType,
       object? parameter,
       CultureInfo culture)
    {
        // A null or empty list yields false, the same as [null, "x", false].
        if (values == null || values.Count == 0)
            return false;

        foreach (var v in values)
        {
            if (v is bool b && b)
                return true;
        }

        return false;
    }
}
