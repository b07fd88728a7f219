// Stand-in for the Tekla Structures API (the host): the row of buttons at the foot of a plug-in dialog.
using System;
using System.Windows.Forms;

namespace Tekla.Structures.Dialog.UIControls
{
    public class OkApplyModifyGetOnOffCancel : UserControl
    {
        private readonly TableLayoutPanel panel = new TableLayoutPanel { Dock = DockStyle.Fill, RowCount = 1 };

        public OkApplyModifyGetOnOffCancel()
        {
            Add("OK", (sender, e) => OkClicked?.Invoke(this, e));
            Add("Apply", (sender, e) => ApplyClicked?.Invoke(this, e));
            Add("Modify", (sender, e) => ModifyClicked?.Invoke(this, e));
            Add("Get", (sender, e) => GetClicked?.Invoke(this, e));
            Add("On/Off", (sender, e) => OnOffClicked?.Invoke(this, e));
            Add("Cancel", (sender, e) => CancelClicked?.Invoke(this, e));
            Controls.Add(panel);
        }

        public event EventHandler OkClicked;
        public event EventHandler ApplyClicked;
        public event EventHandler ModifyClicked;
        public event EventHandler GetClicked;
        public event EventHandler OnOffClicked;
        public event EventHandler CancelClicked;

        private void Add(string text, EventHandler click)
        {
            Button button = new Button { Text = text, Anchor = AnchorStyles.None };
            button.Click += click;
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F / 6));
            panel.Controls.Add(button, panel.ColumnCount++, 0);
        }
    }
}
