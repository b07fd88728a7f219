/*
 * Connects a Windows Forms dialog to help content in one of two ways: a compiled help file found
 * in Tekla advanced-option directories when the form loads, or an online help topic opened on
 * request. Each constructor stores the form and a keyword, then subscribes one Load handler. The
 * file-based handler resolves the full path, sets up the HelpProvider and copies the result into
 * the optional SaveLoad control. The online handler routes the form's HelpRequested and SaveLoad's
 * HelpOpenClicked events to HelpViewer.DisplayHelpTopic with the stored keyword.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;

namespace pelnovel
{
    public class UIHelp
    {
        private string helpFile;
        private string helpKeyword;
        private Form form;
        private HelpProvider helpProvider;
        private SaveLoad saveLoad;

        public UIHelp(Form form, HelpProvider helpProvider, SaveLoad saveLoad, string number)
        {
            this.form = form;
            // Only the file name is chosen here, with one name for PluginFormBase dialogs and
            // another for all other forms; the directory is found later in
            // SetHelpFileAndSaveLoader.
            if (this.form is PluginFormBase)
            {
                this.helpFile = @"Modified_Templates_help.chm";
            }
            else
            {
                this.helpFile = @"cs__.chm";
            }
            this.helpProvider = helpProvider;
            this.saveLoad = saveLoad;
            // The keyword joins a looked-up resource string and the number twice and ends with
            // ".htm\">".
            this.helpKeyword = StringResources.Lookup(2212) + number + StringResources.Lookup(2212) + number + ".htm\">";
            // The path lookup runs at Load, not in the constructor, so helpFile is still a bare
            // file name until the form loads.
            this.form.Load += new EventHandler(this.Form_Load);
        }

        /// <summary>
        /// Use this Constructor for online_help
        /// </summary>
        /// <param name="form"></param>
        /// <param name="helpUrl"></param>
        /// <param name="saveLoad"></param>
        public UIHelp(Form form, string helpUrl, SaveLoad saveLoad)
        {
            this.form = form;
            this.saveLoad = saveLoad;
            this.helpKeyword = helpUrl;
            this.form.Load += new EventHandler(this.Form_Load_for_online_help);
        }

        /// <summary>
        /// Passing a null SaveLoad is allowed because Form_Load returns before touching saveLoad
        /// when it is null.
        /// </summary>
        public UIHelp(Form form, HelpProvider helpProvider, string number) : this(form, helpProvider, null, number)
        {

        }

        private void Form_Load(object sender, EventArgs e)
        {
            this.SetHelpFileAndSaveLoader();
            // If no candidate directory holds the file, the HelpProvider is left unconfigured and
            // SaveLoad is not updated.
            if (File.Exists(this.helpFile))
            {
                this.helpProvider.HelpNamespace = this.helpFile;
                this.helpProvider.SetHelpNavigator(this.form, HelpNavigator.Topic);
                this.helpProvider.SetHelpKeyword(this.form, this.helpKeyword);

                if (this.saveLoad == null)
                    return;
                this.saveLoad.HelpUrl = this.helpFile;
                this.saveLoad.HelpKeyword = this.helpProvider.GetHelpKeyword(this.form);
            }
        }

        private void Form_Load_for_online_help(object sender, EventArgs e)
        {

            this.form.HelpRequested += new HelpEventHandler(this.Form_HelpRequested);
            if (this.saveLoad != null)
            {
                this.saveLoad.HelpOpenClicked += new EventHandler(this.SaveLoad_HelpOpenClicked);
            }
        }

        private void SaveLoad_HelpOpenClicked(object sender, EventArgs e)
        {
            HelpViewer.DisplayHelpTopic(this.helpKeyword);
        }

        private void Form_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            HelpViewer.DisplayHelpTopic(this.helpKeyword);
        }
        private void SetHelpFileAndSaveLoader()
        {
            String path = string.Empty;
            // The directories are searched in order: XS_BASE_DIRECTORY, then XS_TEMPLATE_DIR, then
            // the modeling subfolder of XS_DATA_PATH. The last candidate is kept even if the file
            // is missing there.
            Misc.GetTeklaAdvancedOption("XS_BASE_DIRECTORY", ref path);
            String helpPath = System.IO.Path.Combine(path, this.helpFile);
            if (!File.Exists(helpPath))
            {
                Misc.GetTeklaAdvancedOption("XS_TEMPLATE_DIR", ref path);
                helpPath = System.IO.Path.Combine(path, this.helpFile);
            }
            if (!File.Exists(helpPath))
            {
                Misc.GetTeklaAdvancedOption("XS_DATA_PATH", ref path);
                helpPath = System.IO.Path.Combine(path, @"modeling");
                helpPath = System.IO.Path.Combine(helpPath, this.helpFile);
            }
            this.helpFile = helpPath;
        }
    }
}
