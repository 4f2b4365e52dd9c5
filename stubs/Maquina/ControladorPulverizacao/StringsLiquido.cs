// Stand-in for the maker's Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.StringsLiquido:
// the texts of the liquid spraying screens.
namespace Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

public static class StringsLiquido
{
    public static string Aguarde => "Aguarde";
    public static string Carregando => "Carregando";
    public static string Ate => "até";
    public static string Atencao => "Atenção";
    public static string Sucesso => "Sucesso";
    public static string Salvar => "Salvar";
    public static string Fechar => "Fechar";
    public static string Voltar => "Voltar";
    public static string Valor => "Valor";
    public static string DoseL => "Dose (L/ha)";
    public static string TituloDose => "Dose para sensores";
    public static string TituloDosePlanejada => "Dose planejada";
    public static string AsConfiguracoesDaAplicacaoForamSalvas => "As configurações da aplicação foram salvas";
    public static string ConfiguracaoOperacaoPopUpNaoSalvar => "Deseja sair sem salvar as alterações?";
    public static string ConfigControlFluxoIncrementalPopupNao => "Não";
    public static string MapaTitulo => "Mapa de trabalho";
    public static string VelocidadeKmH => "Velocidade (km/h)";
    public static string DoseReal => "Dose real";
    public static string ErroDaDose => "Erro da dose";
    public static string Vazao => "Vazão";
    public static string Intervalo => "Intervalo";
    public static string LegendasSensores => "Legendas dos sensores";
    public static string ListaDeAlarmes => "Lista de alarmes";
    public static string NenhumAlarmeGerado => "Nenhum alarme gerado";
    public static string ApresentacaoListaDeAlarmesComboBoxPlaceholder => "Selecione";
    public static string ApresentacaoListaDeAlarmesComboBoxDataGridColuna1 => "Data e hora";
    public static string ApresentacaoListaDeAlarmesComboBoxDataGridColuna2 => "Alarme";
    public static string ApresentacaoListaDeAlarmesComboBoxDataGridColuna3 => "Descrição";
    public static string ApresentacaoListaDeAlarmesComboBoxDataGridColuna4 => "Prioridade";
    public static string ApresentacaoListaDeAlarmesComboBoxDataGridColuna5 => "Situação";
    public static string ApresentacaoListaDeAlarmesSeletorPaginaTitulo1 => "Página";
    public static string ApresentacaoListaDeAlarmesSeletorPaginaTitulo2 => "de";
    public static string TituloIndicadoresLiquido => "Indicadores do líquido";
    public static string TipoPulverizacao => "Tipo de pulverização";
    public static string DoseAlvo => "Dose alvo";
    public static string VazaoAlvo => "Vazão alvo";
    public static string Rotacao => "Rotação";
    public static string Pressao => "Pressão";
}
