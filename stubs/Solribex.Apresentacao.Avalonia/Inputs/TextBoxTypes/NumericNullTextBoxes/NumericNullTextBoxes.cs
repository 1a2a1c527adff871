// Stand-in for the maker's UI kit numeric text boxes (values that may be empty).
namespace Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes.NumericNullTextBoxes;

public class IntegerNumericNullTextBox : NumericTextBox<int?>
{
}

public class FloatNumericNullTextBox : NumericTextBox<float?>
{
}
