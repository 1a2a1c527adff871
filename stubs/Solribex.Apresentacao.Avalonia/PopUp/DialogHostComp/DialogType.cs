// Stand-in for the maker's UI kit dialog kinds: which buttons a dialog shows.
namespace Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;

public enum DialogType
{
    Ok,
    OK = Ok,
    YesNo,
    Continue,
}
