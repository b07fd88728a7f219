// Stand-in for the Tekla Structures API (the host): the row at the top of a dialog; its help button opens
// the help file (HelpUrl) at HelpKeyword and raises HelpOpenClicked.
using System;
using System.Windows.Forms;

namespace Tekla.Structures.Dialog.UIControls
{
    public class SaveLoad : UserControl
    {
        public SaveLoad()
        {
            Button help = new Button { Text = "Help...", Anchor = AnchorStyles.Top | AnchorStyles.Right };
            help.Location = new System.Drawing.Point(Width - help.Width - 3, 3);
            help.Click += (sender, e) =>
            {
                if (!string.IsNullOrEmpty(HelpUrl))
                {
                    Help.ShowHelp(this, HelpUrl, HelpNavigator.Topic, HelpKeyword);
                }
                HelpOpenClicked?.Invoke(this, e);
            };
            Controls.Add(help);
        }

        public enum HelpFileTypeEnum
        {
            General
        }

        public event EventHandler HelpOpenClicked;

        public HelpFileTypeEnum HelpFileType { get; set; }

        public string HelpKeyword { get; set; }

        public string HelpUrl { get; set; }

        public string SaveAsText { get; set; }

        public string UserDefinedHelpFilePath { get; set; }
    }
}
