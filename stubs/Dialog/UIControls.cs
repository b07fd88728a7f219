// Stand-in for the Tekla Structures API (the host): small dialog controls and the host's form localization.
using System.Windows.Forms;

namespace Tekla.Structures.Dialog.UIControls
{
    public class BindableRadioButton : RadioButton
    {
    }

    public static class LocalizeForm
    {
        public static readonly Localization Localization = new Localization();
    }
}
