/*
 * A modal message window with a message label, an e-mail label, a hidden warning-type label and a
 * "do not show again" check box. The constructor builds the controls, then fills the button and
 * check box text through CSLocalization, which receives English and Russian pairs. OK sets the
 * result and closes, and callers read CheckShow afterwards.
 */
using System;
using System.Windows.Forms;


namespace pelnovel
{
    public partial class MessageBoxDialog : Form
    {
        public string EmailText
        {
            get { return EmailLabel.Text; }
            set { EmailLabel.Text = value; }
        }

        public string MessageText
        {
            get { return messageLabel.Text; }
            set { messageLabel.Text = value; }
        }

        public string TypeOfWarning
        {
            get { return warningType.Text; }
            set { warningType.Text = value; }
        }

        /// <summary>
        /// Read-only; the check box state stays readable after the form closes.
        /// </summary>
        public bool CheckShow
        {
            get { return dontshowCheckBox.Checked; }
        }

        private string modelpath;
        private CSLocalization cSLocalization;
        private string[] OK_words = new string[] { "Ok", "ОК" };
        private string[] DontShow_words = new string[] { "Do not show this window again", "Больше не показывать это окно" };

        public MessageBoxDialog()
        {
            InitializeComponent();
            InitializeProperties();

            cSLocalization = new CSLocalization("");

            // Each pair holds English first and Russian second; GetText receives both and returns
            // the text shown.
            OK_bt.Text = cSLocalization.GetText(OK_words[0], OK_words[1]);
            dontshowCheckBox.Text = cSLocalization.GetText(DontShow_words[0], DontShow_words[1]);

            TopMost = true;
        }

        public void InitializeProperties()
        {
            modelpath = string.Empty;
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            // Set before Close so ShowDialog reports OK.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
