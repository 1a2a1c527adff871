// Stand-in for the maker's UI kit numeric text boxes (values that cannot be empty).
namespace Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes.NumericTextBoxes;

public class IntegerNumericTextBox : NumericTextBox<int>
{
}

public class FloatNumericTextBox : NumericTextBox<float>
{
}
