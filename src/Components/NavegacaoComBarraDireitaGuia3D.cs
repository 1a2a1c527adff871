/*
 * Builds a right-side button menu whose icons and short labels are held as observable properties
 * on the control itself. acaoAtivaSecao fills seven fixed labels and, when given a path geometry,
 * stores eight geometries, makes the control its own DataContext and recomputes the menu grid
 * size. The items panel is a UniformGrid whose column and row counts are bound to the nearest
 * enclosing control of this type, so CalculateColumnsRows drives the layout through change
 * notification. Every property setter raises a change for its own name, which is how markup
 * bindings see new values.
 */
using Avalonia.Threading;
using Solribex.Apresentacao.Avalonia;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.ModuloGuia;
using Solribex.Presentation.View;
using System;
using Solribex.Apresentacao.Mapa3DLight.Avalonia;
using System.ComponentModel;
using Avalonia.Layout;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Media;
using Avalonia.Media.Immutable;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.Components;

public partial class NavegacaoComBarraDireitaGuia3D : UserControl<ModeloApresentacaoBarraDireitaGuia3D, Void, Void>, INotifyPropertyChanged
{
    /// <summary>
    /// Base-class initialization hook; it does nothing beyond loading the markup content through
    /// InitializeComponent.
    /// </summary>
    protected override void Inicialize()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Declared async but contains no await, so the whole body runs synchronously on the caller's
    /// thread. The labels are always replaced; the geometries, DataContext and grid size change
    /// only when path is not null, so a null path leaves any earlier icons and layout in place
    /// while still resetting the labels.
    /// </summary>
    private async void acaoAtivaSecao(StreamGeometry path, StreamGeometry char1, StreamGeometry char2, StreamGeometry char3, StreamGeometry char4, StreamGeometry char5, StreamGeometry char6, StreamGeometry char7)
    {
        // The seven labels are fixed here, not derived from any argument, so every call writes the
        // same texts and raises seven property changes.
        this.ValueCharacteristic1 = "3ª";
        this.ValueCharacteristic2 = "4ª";
        this.ValueCharacteristic3 = "5ª";
        this.ValueCharacteristic4 = "5ª +";
        this.ValueCharacteristic5 = "6ª";
        this.ValueCharacteristic6 = "6ª +";
        this.ValueCharacteristic7 = "R";

        // Only path is null-checked; char1 to char7 may be null and are stored as given, which
        // leaves those icon bindings empty.
        if (path != null)
        {
            this.ValuePath = path;
            this.ValueChar1 = char1;
            this.ValueChar2 = char2;
            this.ValueChar3 = char3;
            this.ValueChar4 = char4;
            this.ValueChar5 = char5;
            this.ValueChar6 = char6;
            this.ValueChar7 = char7;
            // The geometries are assigned before DataContext, so when bindings re-evaluate against
            // this control they read the already filled values. Repeated calls reassign the same
            // object, and any DataContext set from outside is replaced.
            DataContext = this;
            // The items panel reads ColunasMenuDireito and RowsMenuDireito through ancestor bindings, so the grid picks
            // up the new counts once this raises their change.
            CalculateColumnsRows();
        }
    }

    /// <summary>
    /// Up to four entries stand in one column of four rows; more entries take two columns.
    /// </summary>
    private void CalculateColumnsRows()
    {
        // The column count only switches between 1 and 2, so entries beyond four are always split
        // across two columns.
        ColunasMenuDireito = BotoesShownMenuDireita.Count > 4 ? 2 : 1;
        // For two columns the row count rounds up: 5 entries give (5 + 1) / 2 = 3 rows, and 8 give
        // 4. With one column the grid keeps 4 rows even for 0 to 3 entries, so unused cells stay
        // empty and the cell size does not change.
        RowsMenuDireito = ColunasMenuDireito == 1 ? 4 : (BotoesShownMenuDireita.Count + 1) / 2;
    }

    /// <summary>
    /// Backing fields for the icon geometries; they stay null until acaoAtivaSecao receives a
    /// non-null path.
    /// </summary>
    private StreamGeometry? valuePath;
    private StreamGeometry? valueChar1;
    private StreamGeometry? valueChar2;
    private StreamGeometry? valueChar3;
    private StreamGeometry? valueChar4;
    private StreamGeometry? valueChar5;
    private StreamGeometry? valueChar6;
    private StreamGeometry? valueChar7;

    /// <summary>
    /// Each setter stores the value and raises a change even when it equals the current one, so
    /// reassigning the same geometry still makes bound views refresh. The seven ValueChar
    /// properties below follow the same pattern.
    /// </summary>
    public StreamGeometry? ValuePath
    {
        get => valuePath;
        set
        {
            valuePath = value;
            OnPropertyChanged();
        }
    }
    public StreamGeometry? ValueChar1
    {
        get => valueChar1;
        set
        {
            valueChar1 = value;
            OnPropertyChanged();
        }
    }
    public StreamGeometry? ValueChar2
    {
        get => valueChar2;
        set
        {
            valueChar2 = value;
            OnPropertyChanged();
        }
    }
    public StreamGeometry? ValueChar3
    {
        get => valueChar3;
        set
        {
            valueChar3 = value;
            OnPropertyChanged();
        }
    }
    public StreamGeometry? ValueChar4
    {
        get => valueChar4;
        set
        {
            valueChar4 = value;
            OnPropertyChanged();
        }
    }

    public StreamGeometry? ValueChar5
    {
        get => valueChar5;
        set
        {
            valueChar5 = value;
            OnPropertyChanged();
        }
    }

    public StreamGeometry? ValueChar6
    {
        get => valueChar6;
        set
        {
            valueChar6 = value;
            OnPropertyChanged();
        }
    }

    public StreamGeometry? ValueChar7
    {
        get => valueChar7;
        set
        {
            valueChar7 = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Backing fields for the seven labels, null until acaoAtivaSecao first runs; the set prefix in
    /// their names is kept as it stands.
    /// </summary>
    private string? setValueCharacteristic1;
    private string? setValueCharacteristic2;
    private string? setValueCharacteristic3;
    private string? setValueCharacteristic4;
    private string? setValueCharacteristic5;
    private string? setValueCharacteristic6;
    private string? setValueCharacteristic7;
    /// <summary>
    /// Like the geometry properties, these setters notify unconditionally, and the strings are
    /// stored without any check or trimming.
    /// </summary>
    public string? ValueCharacteristic1
    {
        get => setValueCharacteristic1;
        set
        {
            setValueCharacteristic1 = value;
            OnPropertyChanged();
        }
    }
    public string? ValueCharacteristic2
    {
        get => setValueCharacteristic2;
        set
        {
            setValueCharacteristic2 = value;
            OnPropertyChanged();
        }
    }
    public string? ValueCharacteristic3
    {
        get => setValueCharacteristic3;
        set
        {
            setValueCharacteristic3 = value;
            OnPropertyChanged();
        }
    }
    public string? ValueCharacteristic4
    {
        get => setValueCharacteristic4;
        set
        {
            setValueCharacteristic4 = value;
            OnPropertyChanged();
        }
    }

    public string? ValueCharacteristic5
    {
        get => setValueCharacteristic5;
        set
        {
            setValueCharacteristic5 = value;
            OnPropertyChanged();
        }
    }

    public string? ValueCharacteristic6
    {
        get => setValueCharacteristic6;
        set
        {
            setValueCharacteristic6 = value;
            OnPropertyChanged();
        }
    }

    public string? ValueCharacteristic7
    {
        get => setValueCharacteristic7;
        set
        {
            setValueCharacteristic7 = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Icon geometries are parsed once, when the type is first used, and shared by every instance,
    /// so each control reuses the same StreamGeometry objects instead of reparsing the path text.
    /// </summary>
    private static readonly StreamGeometry IconeConfiguracaoGuia = StreamGeometry.Parse("M74.7066 56.8237C74.7066 57.808 72.3004 62.2377 71.2066 62.2924C71.0425 62.2924 70.8785 62.2377 70.7691 62.1283L68.1988 60.6518C67.2144 61.4721 66.1207 62.1283 64.9175 62.5658V65.519C64.9175 65.9565 64.5894 66.2846 64.1519 66.394C63.2222 66.6127 62.2379 66.6674 61.3629 66.6674C60.4332 66.6674 59.5035 66.558 58.5738 66.394C58.191 66.2846 57.9175 65.9565 57.9175 65.519V62.5658C56.6597 62.1283 55.566 61.4721 54.5816 60.6518L52.0113 62.1283C51.9019 62.2377 51.7379 62.2924 51.5738 62.2924C50.3707 62.2924 48.0738 57.644 48.0738 56.8237C48.0738 56.5502 48.2379 56.2221 48.5113 56.058L51.0816 54.6362C50.9722 53.9799 50.9175 53.3237 50.9175 52.6674C50.9175 52.0112 50.9722 51.4096 51.0816 50.7533L48.5113 49.3315C48.2379 49.1674 48.0738 48.8393 48.0738 48.5112C48.0738 47.5815 50.48 43.0971 51.5738 43.0971C51.7379 43.0971 51.9019 43.1518 52.0113 43.2612L54.5816 44.7377C55.566 43.8627 56.6597 43.2612 57.9175 42.8237V39.8705C57.9175 39.433 58.191 39.1049 58.5738 38.9955C59.5035 38.7768 60.4332 38.6674 61.4175 38.6674C62.3472 38.6674 63.2769 38.7768 64.2066 38.9955C64.5894 39.0502 64.9175 39.433 64.9175 39.8705V42.8237C66.1207 43.2612 67.2144 43.8627 68.1988 44.7377L70.7691 43.2612C70.8785 43.1518 71.0425 43.0971 71.2066 43.0971C72.4097 43.0971 74.7066 47.7455 74.7066 48.5112C74.7066 48.8393 74.5425 49.1674 74.2691 49.3315L71.6988 50.7533C71.8082 51.4096 71.9175 52.0658 71.9175 52.6674C71.9175 53.3237 71.8082 53.9799 71.6988 54.6362L74.2691 56.058C74.5425 56.2221 74.7066 56.5502 74.7066 56.8237ZM61.4175 57.0424C63.8238 57.0424 65.7925 55.1283 65.7925 52.6674C65.7925 50.2612 63.8238 48.2924 61.4175 48.2924C58.9566 48.2924 57.0425 50.2612 57.0425 52.6674C57.0425 55.1283 58.9566 57.0424 61.4175 57.0424ZM50.7192 27.1257V1.75072C50.7192 0.821033 49.8989 0.000720287 48.9692 0.000720287C47.9848 0.000720287 47.2192 0.821033 47.2192 1.75072V27.1257C47.2192 27.6179 47.602 28.0007 48.0942 28.0007H49.8442C50.2817 28.0007 50.7192 27.6179 50.7192 27.1257ZM73.2505 0.000720287C74.2895 0.000720287 75.2192 0.65697 75.2192 1.69603V18.2117C75.2192 18.8679 74.7817 19.4695 74.0161 19.7429C71.6645 20.6726 69.6958 21.0007 67.9458 21.0007C63.8989 21.0007 61.1098 19.3054 57.063 19.3054C55.6958 19.3054 54.2192 19.5242 52.4692 20.071V0.87572C54.3833 0.274158 55.9692 0.0554078 57.3364 0.0554078C61.1098 0.0554078 63.0239 1.80541 66.3051 1.80541C67.8364 1.80541 69.6958 1.4226 72.1567 0.274158C72.5395 0.110095 72.8676 0.000720287 73.2505 0.000720287ZM0 4.00072C0 1.79158 1.79086 0.000720307 4 0.000720333C6.20914 0.000720367 8 1.79158 8 4.00072L8 64.5007C8 66.7099 6.20914 68.5007 4 68.5007C1.79086 68.5007 0 66.7099 0 64.5007L0 4.00072ZM23.4023 66.5925C18.4852 58.5773 16.8897 51.9911 17.4707 46.0779C18.0381 40.3039 20.6632 35.707 22.8496 31.8884C25.1452 27.8791 26.9591 24.7128 27.4727 20.9314C27.9594 17.347 27.3062 12.7159 23.3662 6.03197C22.2444 4.12887 22.8782 1.67626 24.7812 0.554431C26.6843 -0.567003 29.1361 0.0665816 30.2578 1.96947C34.8652 9.78551 36.1857 16.2169 35.3994 22.0076C34.6399 27.601 31.9338 32.1224 29.792 35.863C27.5412 39.7941 25.811 43.0096 25.4326 46.8601C25.0679 50.5718 25.9367 55.4242 30.2217 62.4089C31.3769 64.292 30.7864 66.7547 28.9033 67.9099C27.0203 69.0649 24.5575 68.4755 23.4023 66.5925Z");

    private static readonly StreamGeometry IconeConfirmar = StreamGeometry.Parse("M11.1596 0.748372C11.5747 1.11265 11.6159 1.74448 11.2516 2.15959L5.10877 9.15959C4.92754 9.36611 4.66932 9.48896 4.39475 9.49929C4.12018 9.50962 3.85345 9.40652 3.65721 9.21421L0.800072 6.41421C0.405623 6.02765 0.399228 5.39452 0.785787 5.00007C1.17235 4.60562 1.80548 4.59923 2.19993 4.98578L4.30244 7.04624L9.74837 0.840408C10.1127 0.425297 10.7445 0.384091 11.1596 0.748372Z");

    private static readonly StreamGeometry IconeSetaEsquerda = StreamGeometry.Parse("M0 7C0 3.17188 3.0625 0 7 0H42C45.8281 0 49 3.17188 49 7V42C49 45.9375 45.8281 49 42 49H7C3.0625 49 0 45.9375 0 42V7ZM23.4062 10.7188C22.75 10.3906 21.9844 10.6094 21.4375 11.0469L9.1875 23.2969C8.53125 23.9531 8.53125 25.1562 9.1875 25.8125L21.4375 38.0625C21.9844 38.5 22.75 38.7188 23.4062 38.3906C24.0625 38.1719 24.5 37.5156 24.5 36.75V29.75H35C36.8594 29.75 38.5 28.2188 38.5 26.25V22.75C38.5 20.8906 36.8594 19.25 35 19.25H24.5V12.25C24.5 11.5938 24.0625 10.9375 23.4062 10.7188Z");

    private static readonly StreamGeometry IconeAfastar = StreamGeometry.Parse("M10.1205 13.113C10.6027 12.8785 11.1652 13.0192 11.5268 13.4412L18.5982 20.9448C18.8393 21.2262 19 21.6014 19 21.9766C19 22.3986 18.8393 22.7738 18.5982 23.0552L11.5268 30.5588C11.1652 30.9808 10.6027 31.1215 10.1205 30.887C9.63839 30.6526 9.35714 30.0898 9.35714 29.4801V25.7283H2.92857C1.84375 25.7283 1 24.7435 1 23.4773V20.4758C1 19.2565 1.84375 18.2248 2.92857 18.2248H9.35714V14.473C9.35714 13.9102 9.63839 13.3474 10.1205 13.113Z M25.5 4 A2.5 2.5 0 0 0 20.5 4 L20.5 40 A2.5 2.5 0 0 0 25.5 40 Z M35.8393 30.887C35.3571 31.1215 34.7946 30.9808 34.433 30.5588L27.3616 23.0552C27.1205 22.7738 27 22.3986 27 21.9766C27 21.6014 27.1205 21.2262 27.3616 20.9448L34.433 13.4412C34.7946 13.0192 35.3571 12.8785 35.8393 13.113C36.3214 13.3474 36.6429 13.9102 36.6429 14.473V18.2248H43.0714C44.1161 18.2248 45 19.2565 45 20.4758V23.4773C45 24.7435 44.1161 25.7283 43.0714 25.7283H36.6429V29.4801C36.6429 30.0898 36.3214 30.6526 35.8393 30.887Z");

    private static readonly StreamGeometry IconeRecarregar = StreamGeometry.Parse("M50.75 24.493C50.75 38.0555 39.7031 48.993 26.25 48.993C20.8906 48.993 15.75 47.3523 11.4844 44.1805C9.95312 42.9773 9.625 40.7898 10.8281 39.2586C12.0312 37.7273 14.2188 37.3992 15.75 38.493C18.8125 40.7898 22.4219 41.993 26.25 41.993C35.875 41.993 43.75 34.2273 43.75 24.493C43.75 14.868 35.875 7.10234 26.25 7.10234C22.0938 7.10234 18.2656 8.52421 15.0938 11.0398L20.125 15.9617C21.9844 17.8211 20.5625 21.1023 17.9375 21.1023H2.07812C0.875 21.1023 0 20.118 0 18.9148V3.05547C0 0.32109 3.17188 -0.99141 5.03125 0.867965L10.1719 6.11797C14.5469 2.28984 20.2344 0.10234 26.25 0.10234C39.7031 0.10234 50.75 11.0398 50.75 24.493Z");

    private static readonly StreamGeometry IconeSetaDireita = StreamGeometry.Parse("M49 42C49 45.9375 45.8281 49 42 49H7C3.0625 49 0 45.9375 0 42V7C0 3.17188 3.0625 0 7 0H42C45.8281 0 49 3.17188 49 7V42ZM25.4844 38.3906C26.1406 38.7188 26.9062 38.5 27.4531 38.0625L39.7031 25.8125C40.3594 25.1562 40.3594 23.9531 39.7031 23.2969L27.4531 11.0469C26.9062 10.6094 26.1406 10.3906 25.4844 10.7188C24.8281 10.9375 24.5 11.5938 24.5 12.25V19.25H14C12.0312 19.25 10.5 20.8906 10.5 22.75V26.25C10.5 28.2188 12.0312 29.75 14 29.75H24.5V36.75C24.5 37.5156 24.8281 38.1719 25.4844 38.3906Z");

    /// <summary>
    /// A new FuncTemplate is created on every read of this property, and each template application
    /// calls CriarPainelItens to build a separate UniformGrid.
    /// </summary>
    private static ITemplate<Panel?> ModeloPainelItens => new FuncTemplate<Panel?>(CriarPainelItens);

    /// <summary>
    /// Builds the panel that lays out the menu entries, with its grid size coming from bindings and
    /// not fixed values.
    /// </summary>
    private static Panel? CriarPainelItens()
    {
        // The brush has zero alpha, so the panel is invisible, but unlike a null background it
        // still receives pointer input over its whole area; the grid is centered in both
        // directions within its host.
        var painel = new UniformGrid
        {
            Background = new ImmutableSolidColorBrush(0x00FFFFFFu),
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center
        };
        // ColunasMenuDireito and RowsMenuDireito come from the nearest NavegacaoComBarraDireitaGuia3D above the panel,
        // not from the DataContext. If the panel is used outside such a control, both bindings
        // fail to resolve and the grid keeps its defaults.
        painel.Bind(UniformGrid.ColumnsProperty, CriarVinculoAncestral("ColunasMenuDireito"));
        // Rows are bound separately from Columns, so either count can update alone; both follow
        // the values CalculateColumnsRows sets.
        painel.Bind(UniformGrid.RowsProperty, CriarVinculoAncestral("RowsMenuDireito"));
        // The panel is returned with live bindings; they resolve only once it is attached under an
        // ancestor of this control type.
        return painel;
    }

    /// <summary>
    /// Builds a binding by property name, so renaming ColunasMenuDireito or RowsMenuDireito without
    /// updating the strings passed here makes the binding fail to resolve at runtime without any
    /// compile error.
    /// </summary>
    private static Binding CriarVinculoAncestral(string propriedade)
    {
        // FindAncestor with only AncestorType set matches the first ancestor of that exact type up
        // the tree, which makes nested instances bind to their nearest enclosing control.
        return new Binding(propriedade)
        {
            RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor)
            {
                AncestorType = typeof(NavegacaoComBarraDireitaGuia3D)
            }
        };
    }
}
