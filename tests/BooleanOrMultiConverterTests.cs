/*
 * Checks that BooleanOrMultiConverter gives true only when some value is a boxed bool true: the
 * string "true" and the integer 1 do not count, and an empty or null list gives false.
 */
using System.Collections.Generic;
using System.Globalization;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.Apresentacao.Converters;
using Xunit;

namespace Testes;

public class BooleanOrMultiConverterTests
{
    [Fact]
    public void VerdadeiroSoComUmTrueEmCaixa()
    {
        var conversor = new BooleanOrMultiConverter();
        object? Converta(IList<object?>? valores) => conversor.Convert(valores, typeof(bool), null, CultureInfo.InvariantCulture);

        Assert.Equal(true, Converta(new object?[] { false, null, true }));
        Assert.Equal(false, Converta(new object?[] { false, null, "true", 1 }));
        Assert.Equal(false, Converta(new object?[0]));
        Assert.Equal(false, Converta(null));
    }
}
