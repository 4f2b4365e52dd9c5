using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Utils;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao;

/// <summary>
/// Common model of the dose screens: one dose per product of the controller, read and written
/// through the delegates of the screen, since each screen edits another dose of the product.
/// </summary>
public abstract partial class ModeloApresentacaoDose<TParametro> : ModeloApresentacaoBase<TParametro>
{
    private readonly ProdutoPulverizacao[] produtos;
    private readonly Action<ProdutoPulverizacao, float?> escrevaDose;

    /// <summary>
    /// On while a dose was changed and not saved: it enables Salvar, and Voltar asks first.
    /// </summary>
    [ObservableProperty]
    private bool habilitarSalvar;

    protected ModeloApresentacaoDose(ModeloControladorPulverizacao controlador, Func<ProdutoPulverizacao, float?> leiaDose, Action<ProdutoPulverizacao, float?> escrevaDose)
    {
        produtos = controlador.Produtos.ToArray();
        this.escrevaDose = escrevaDose;
        foreach (var produto in produtos)
        {
            // The box takes whole litres; a dose with a fraction shows rounded.
            var dose = new DadosDoseProduto { NomeProduto = produto.Nome, Dose = leiaDose(produto) is float valor ? (int)MathF.Round(valor) : null };
            dose.PropertyChanged += (_, e) => HabilitarSalvar |= e.PropertyName == nameof(DadosDoseProduto.Dose);
            DosesProdutos.Add(dose);
        }
        ComandoSalvar = new RelayCommand(Salve);
    }

    public ObservableCollection<DadosDoseProduto> DosesProdutos { get; } = new();

    public IRelayCommand ComandoSalvar { get; }

    /// <summary>
    /// Opens the saved popup; the view sets it once its dialog host exists.
    /// </summary>
    public ICommand? ShowPopupSalvar { get; set; }

    /// <summary>
    /// Writes every dose to its product; an emptied dose leaves the product with none configured.
    /// </summary>
    private void Salve()
    {
        foreach (var (produto, dose) in produtos.Zip(DosesProdutos))
            escrevaDose(produto, dose.Dose);
        HabilitarSalvar = false;
        ShowPopupSalvar?.Execute(null);
    }
}
