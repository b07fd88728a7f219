/*
 * Runs the dialog for a Tekla Structures plugin, whose inputs are bound through structuresExtender
 * to plugin attributes. The PluginFormBase calls Apply, Modify, Get and ToggleSelection move
 * values between dialog and model when the button strip raises its events. Change handlers on
 * several combo boxes enable, disable or show dependent inputs based on a selected index, and some
 * read each other's selection. Two nested pickers read the material and profile catalogs into
 * static lists shared by every instance and show selection dialogs. The browse buttons pass the
 * bound value in and write the picker's result back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using pelnovel;

namespace JalbeRex
{
	/// <summary>
	/// One three-row table column holds the save/load bar, the five-page tab control and the button
	/// strip; only the middle row stretches, at 100 percent.
	/// </summary>
	public class JalbeRexForm : PluginFormBase
	{

		#region Form Handlers

		// Localization
		CSLocalization m_Localization;

		/// <summary>
		/// InitializeComponent must run first because every later step reaches controls it creates.
		/// </summary>
		public JalbeRexForm()
		{
			InitializeComponent();

			// Dialog position

			UIPosition dialogPosition = new UIPosition(this, true);

			// Hide tabs (materials, profile, finish, class ...)

			for (int i = tabControl.TabPages.Count - 2; i > -1; i--)
			{
				// With five pages the loop visits indices 3, 2, 1 and 0, selecting each in turn.
				// The last page, index 4, is never selected here, and index 0 is left selected
				// when the loop ends.
				tabControl.SelectedIndex = i;
			}

			// Help
			new UIHelp(this, helpProvider, saveLoad, StringResources.Lookup(10476));

			// Localization
			m_Localization = new CSLocalization(StringResources.Lookup(10475));
			// Localization runs before the version label is filled, so the text set on the next
			// line is not passed through it.
			m_Localization.Localize(this);

			// Copyright
			m_VersionLabel.Text = pelnovel.Constants.GetProtectedVersion();
		}

		// Apply, Close and Modify events handlers

		// if "Apply" button is present

		private void onApply(object sender, EventArgs e)
		{
			Apply();
		}

		// if "Close" button is present

		private void onClose(object sender, EventArgs e)
		{
			Close();
		}

		// Get button

		private void onGet(object sender, EventArgs e)
		{
			// Default implementation
			Get();
		}

		// if "Modify" button is present

		private void onModify(object sender, EventArgs e)
		{
			Modify();
		}

		// if "OK" button

		private void onOk(object sender, EventArgs e)
		{
			// Apply comes before Close so it acts while the form and its bound controls are still
			// open.
			Apply();
			Close();
		}

		// if "On/Off" button is present

		private void onOnOff(object sender, EventArgs e)
		{
			ToggleSelection();	// From PluginFormBase
		}

		// Tab key moves to the next control

		private void onKeyPress(object sender, KeyPressEventArgs e)
		{
			// KeyPreview is set on the form, so this sees key presses from any child. The call
			// moves forward through tab stops, descends into nested containers and wraps after the
			// last control.
			if (e.KeyChar == '\t')
			{
				SelectNextControl(ActiveControl, true, true, true, true);
			}
		}


		#endregion

		#region Shown and update values

		protected override void OnShown(EventArgs E)
		{
			base.OnShown(E);
		}
		#endregion

		#region ComboBoxes and CheckBoxes events

		//
		// ComboBoxes and CheckBoxes events
		// methods to update values dependences
		//

		private void gussettype_Change(object sender, EventArgs e)
		{
			// Index 1 shows the back panel and locks the direction and type inputs on the plate
			// page. Any other index, including -1 when nothing is selected, shows the front panel
			// and unlocks them. Both panels sit at the same point (37, 338), so only one is
			// visible after this runs.
			if (cb_gussettype.SelectedIndex != 1)
			{
				//front

				pn_front.Visible = true;
				pn_back.Visible = false;

				cb_frontdirection.Enabled = true;

				ck_frontdirection.Enabled = true;

				txt_fronttype.Enabled = true;

				ck_fronttype.Enabled = true;
			}
			else
			{
				//back

				pn_front.Visible = false;
				pn_back.Visible = true;

				cb_frontdirection.Enabled = false;

				ck_frontdirection.Enabled = false;

				txt_fronttype.Enabled = false;

				ck_fronttype.Enabled = false;
			}
		}


		private void frontshape_Change(object sender, EventArgs e)
		{
			// The radius box and its checkbox are usable only at index 1; backshape_Change applies
			// the same rule to the back panel's identical two-item list.
			ck_frontshaperadius.Enabled = cb_frontshape.SelectedIndex == 1;

			txt_frontshaperadius.Enabled = cb_frontshape.SelectedIndex == 1;
		}

		private void backshape_Change(object sender, EventArgs e)
		{
			txt_backshaperadius.Enabled = cb_backshape.SelectedIndex == 1;

			ck_backshaperadius.Enabled = cb_backshape.SelectedIndex == 1;
		}


		private void frontunique_Change(object sender, EventArgs e)
		{
			// Index 1 here disables the plate combo and, with it, the extra fields. Example:
			// cb_frontunique at 0 and cb_frontplate at 1 leaves the plate combo enabled but the
			// extra fields disabled.
			bool createsPlates = cb_frontunique.SelectedIndex != 1;

			ck_frontextra.Enabled = createsPlates && cb_frontplate.SelectedIndex != 1;

			txt_frontextra.Enabled = createsPlates && cb_frontplate.SelectedIndex != 1;

			ck_frontplate.Enabled = createsPlates;

			cb_frontplate.Enabled = createsPlates;
		}

		private void frontplate_Change(object sender, EventArgs e)
		{
			// Recomputes the same combined rule as frontunique_Change, so the extra fields end in
			// the same state whichever of the two combos changed last.
			bool areaEnabled = cb_frontplate.SelectedIndex != 1 && cb_frontunique.SelectedIndex != 1;

			ck_frontextra.Enabled = areaEnabled;

			txt_frontextra.Enabled = areaEnabled;
		}

		#endregion

		#region UI

		/// <summary>
		/// Matches by Name, not by reference, so two distinct controls with equal names count as
		/// the same; an empty list gives false.
		/// </summary>
		private bool IsControlRegistred(Control control, List<Control> controlToIgnore)
		{
			bool bRetVal = false;

			foreach (var currentControl in controlToIgnore)
			{
				if (currentControl.Name == control.Name)
				{
					bRetVal = true;
					break;
				}
			}

			return bRetVal;
		}

		/// <summary>
		/// Walks only the direct children of the given collection; controls inside panels or tab
		/// pages follow only through their container. Labels and picture boxes are skipped by exact
		/// type, so subclasses of them are still toggled.
		/// </summary>
		private void EnableControls(Control.ControlCollection control, bool bEnable, params Control[] controlToIgnore)
		{
			List<Control> ignoredControls = new List<Control>();
			// With no ignored controls passed, params gives an empty array and every eligible
			// child is changed.
			ignoredControls.AddRange(controlToIgnore);

			foreach (Control currentControl in control)
			{
				if (!IsControlRegistred(currentControl, ignoredControls) && currentControl.GetType() != typeof(Label) && currentControl.GetType() != typeof(PictureBox))
				{
					currentControl.Enabled = bEnable;
				}
			}
		}

		#endregion

		#region Load/save profil

		private void Load_GussetMaterial(object sender, EventArgs e)
		{
			// Reads and writes through the attribute binding rather than the TextBox text. If the
			// picker dialog is not confirmed with OK, the original value is written back
			// unchanged.
			string mat = GetAttributeValue<string>(txt_material);
			MaterialPicker matform = new MaterialPicker();
			mat = matform.SelectMaterial(mat);
			SetAttributeValue(txt_material, mat);

		}

		/// <summary>
		/// Same flow as the material button: the current bound value goes in, and the result, or
		/// the unchanged value, is written back.
		/// </summary>
		private void Load_ProfilUsed(object sender, EventArgs e)
		{
			ProfilePicker profilform = new ProfilePicker();
			string profil = GetAttributeValue<string>(txt_profile);
			profil = profilform.SelectProfile(profil);
			SetAttributeValue(txt_profile, profil);

		}

		#endregion

		#region Designer

		private IContainer components;
		private TableLayoutPanel tableLayoutPanel;
		private SaveLoad saveLoad;
		private OkApplyModifyGetOnOffCancel okApplyModifyGetOnOffCancel;
		private HelpProvider helpProvider;
		private TabControl tabControl;
		private TabPage tabPageGusset;
		private TabPage tabPageAbout;
		private Label lbl_versionCaption;
		private Label lbl_productCaption;
		private PictureBox pb_logo;
		private TabPage tabPagePlate;
		private PictureBox pb_gussetSide;
		private PictureBox pb_front;
		private PictureBox pb_gusset;
		private TextBox txt_dimension1;
		private ComboBox cb_frontshape;
		private CheckBox ck_front3;
		private TextBox txt_front3;
		private CheckBox ck_front4;
		private TextBox txt_front4;
		private CheckBox ck_front5;
		private TextBox txt_front5;
		private CheckBox ck_front2;
		private TextBox txt_front2;
		private CheckBox ck_front1;
		private TextBox txt_front1;
		private CheckBox ck_dimension8;
		private TextBox txt_dimension8;
		private CheckBox ck_dimension7;
		private TextBox txt_dimension7;
		private CheckBox ck_dimension6;
		private TextBox txt_dimension6;
		private CheckBox ck_dimension5;
		private TextBox txt_dimension5;
		private CheckBox ck_dimension2;
		private TextBox txt_dimension2;
		private CheckBox ck_dimension4;
		private TextBox txt_dimension4;
		private CheckBox ck_dimension3;
		private TextBox txt_dimension3;
		private CheckBox ck_dimension1;
		private Label lbl_dimensions;
		private CheckBox ck_frontshape;
		private CheckBox ck_gussetside;
		private ComboBox cb_gussetside;
		private CheckBox ck_frontshaperadius;
		private TextBox txt_frontshaperadius;
		private CheckBox ck_profile;
		private TextBox txt_profile;
		private Label lbl_profile;
		private Button btn_profile;
		private Button btn_material;
		private Label lbl_columnMaterial;
		private CheckBox ck_material;
		private TextBox txt_material;
		private CheckBox ck_value4;
		private TextBox txt_value4;
		private CheckBox ck_value3;
		private TextBox txt_value3;
		private CheckBox ck_value2;
		private TextBox txt_value2;
		private CheckBox ck_value1;
		private TextBox txt_value1;
		private Label lbl_column2;
		private Label lbl_column1;
		private Label lbl_column3;
		private CheckBox ck_text3;
		private TextBox txt_text3;
		private CheckBox ck_text2;
		private TextBox txt_text2;
		private CheckBox ck_text1;
		private TextBox txt_text1;
		private CheckBox ck_frontunique;
		private ComboBox cb_frontunique;
		private CheckBox ck_fronttype;
		private TextBox txt_fronttype;
		private CheckBox ck_frontdirection;
		private ComboBox cb_frontdirection;
		private Label lbl_frontdirection;
		private Label lbl_column7;
		private Label lbl_column6;
		private Label lbl_column5;
		private Label lbl_column4;
		private CheckBox ck_offset2;
		private TextBox txt_offset2;
		private CheckBox ck_offset1;
		private TextBox txt_offset1;
		private Label lbl_offset1;
		private Label lbl_offset2;
		private Label lbl_offsets;
		private Label lbl_frontunique;
		private TabPage tabPageAttributes;
		private CheckBox ck_frontextra;
		private TextBox txt_frontextra;
		private CheckBox ck_frontplate;
		private ComboBox cb_frontplate;
		private Label lbl_frontplate;
		private CheckBox ck_option5;
		private ComboBox cb_option5;
		private CheckBox ck_attribute5;
		private TextBox txt_attribute5;
		private CheckBox ck_name5;
		private TextBox txt_name5;
		private CheckBox ck_option4;
		private ComboBox cb_option4;
		private CheckBox ck_attribute4;
		private TextBox txt_attribute4;
		private CheckBox ck_name4;
		private TextBox txt_name4;
		private CheckBox ck_option3;
		private ComboBox cb_option3;
		private CheckBox ck_attribute3;
		private TextBox txt_attribute3;
		private CheckBox ck_name3;
		private TextBox txt_name3;
		private CheckBox ck_option2;
		private ComboBox cb_option2;
		private CheckBox ck_attribute2;
		private TextBox txt_attribute2;
		private CheckBox ck_name2;
		private TextBox txt_name2;
		private Label lbl_attributeColumn;
		private Label lbl_optionColumn;
		private CheckBox ck_option1;
		private ComboBox cb_option1;
		private CheckBox ck_attribute1;
		private TextBox txt_attribute1;
		private CheckBox ck_name1;
		private TextBox txt_name1;
		private Label lbl_nameColumn;
		private CheckBox ck_side1;
		private ComboBox cb_side1;
		private Label lbl_side1;
		private CheckBox ck_side2;
		private ComboBox cb_side2;
		private Label lbl_side2;
		private TabPage tabPageParameters;
		private PictureBox pb_detail1;
		private CheckBox ck_detailtype;
		private ComboBox cb_detailtype;
		private ImageListComboBox ilcb_detail2;
		private ImageList imageList_detail2;
		private ImageListComboBox ilcb_detail4;
		private ImageList imageList_detail4;
		private ImageListComboBox ilcb_detail3;
		private ImageList imageList_detail3;
		private ImageListComboBox ilcb_detail1;
		private ImageList imageList_detail1;
		private PictureBox pb_detail3;
		private PictureBox pb_detail2;
		private PictureBox pb_distances;
		private Label lbl_distance4;
		private CheckBox ck_distance4;
		private TextBox txt_distance4;
		private Label lbl_distance3;
		private CheckBox ck_distance3;
		private TextBox txt_distance3;
		private Label lbl_distance2;
		private CheckBox ck_distance2;
		private TextBox txt_distance2;
		private Label lbl_distance1;
		private CheckBox ck_distance1;
		private TextBox txt_distance1;
		private Label lbl_detail3;
		private Label lbl_detail2;
		private Label lbl_detail1;
		private Label m_VersionLabel;
		private Panel pn_back;
		private ComboBox cb_backshape;
		private CheckBox ck_backshaperadius;
		private TextBox txt_back1;
		private TextBox txt_backshaperadius;
		private CheckBox ck_back1;
		private TextBox txt_back2;
		private CheckBox ck_back2;
		private CheckBox ck_backshape;
		private TextBox txt_back5;
		private CheckBox ck_back3;
		private CheckBox ck_back5;
		private TextBox txt_back3;
		private TextBox txt_back4;
		private CheckBox ck_back4;
		private PictureBox pb_back;
		private Panel pn_front;
		private ComboBox cb_gussettype;
		private Label lbl_gussettype;
		private CheckBox ck_gussettype;
		private CheckBox ck_profile2;
		private TextBox txt_profile2;
		private Label lbl_profile2;

		/// <summary>
		/// components owns the four image lists created with it; the controls are released by the
		/// base class through the form's control tree.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds every control and wires the change and click handlers. Each input and its
		/// checkbox get the same attribute name through structuresExtender, and each checkbox is
		/// marked with SetIsFilter. Layout stays suspended for the whole build and resumes at the
		/// end, so positions are applied once.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(JalbeRexForm));
			this.tableLayoutPanel = new TableLayoutPanel();
			this.okApplyModifyGetOnOffCancel = new OkApplyModifyGetOnOffCancel();
			this.tabControl = new TabControl();
			this.tabPageGusset = new TabPage();
			this.ck_gussettype = new CheckBox();
			this.cb_gussettype = new ComboBox();
			this.lbl_gussettype = new Label();
			this.ck_gussetside = new CheckBox();
			this.cb_gussetside = new ComboBox();
			this.ck_dimension8 = new CheckBox();
			this.txt_dimension8 = new TextBox();
			this.ck_dimension7 = new CheckBox();
			this.txt_dimension7 = new TextBox();
			this.ck_dimension6 = new CheckBox();
			this.txt_dimension6 = new TextBox();
			this.ck_dimension5 = new CheckBox();
			this.txt_dimension5 = new TextBox();
			this.ck_dimension2 = new CheckBox();
			this.txt_dimension2 = new TextBox();
			this.ck_dimension4 = new CheckBox();
			this.txt_dimension4 = new TextBox();
			this.ck_dimension3 = new CheckBox();
			this.txt_dimension3 = new TextBox();
			this.ck_dimension1 = new CheckBox();
			this.lbl_dimensions = new Label();
			this.txt_dimension1 = new TextBox();
			this.pb_gussetSide = new PictureBox();
			this.pb_gusset = new PictureBox();
			this.pn_back = new Panel();
			this.cb_backshape = new ComboBox();
			this.ck_backshaperadius = new CheckBox();
			this.txt_back1 = new TextBox();
			this.txt_backshaperadius = new TextBox();
			this.ck_back1 = new CheckBox();
			this.txt_back2 = new TextBox();
			this.ck_back2 = new CheckBox();
			this.ck_backshape = new CheckBox();
			this.txt_back5 = new TextBox();
			this.ck_back3 = new CheckBox();
			this.ck_back5 = new CheckBox();
			this.txt_back3 = new TextBox();
			this.txt_back4 = new TextBox();
			this.ck_back4 = new CheckBox();
			this.pb_back = new PictureBox();
			this.pn_front = new Panel();
			this.cb_frontshape = new ComboBox();
			this.ck_frontshaperadius = new CheckBox();
			this.txt_front1 = new TextBox();
			this.txt_frontshaperadius = new TextBox();
			this.ck_front1 = new CheckBox();
			this.txt_front2 = new TextBox();
			this.ck_front2 = new CheckBox();
			this.ck_frontshape = new CheckBox();
			this.txt_front5 = new TextBox();
			this.ck_front3 = new CheckBox();
			this.ck_front5 = new CheckBox();
			this.txt_front3 = new TextBox();
			this.txt_front4 = new TextBox();
			this.ck_front4 = new CheckBox();
			this.pb_front = new PictureBox();
			this.tabPageParameters = new TabPage();
			this.lbl_distance4 = new Label();
			this.ck_distance4 = new CheckBox();
			this.txt_distance4 = new TextBox();
			this.lbl_distance3 = new Label();
			this.ck_distance3 = new CheckBox();
			this.txt_distance3 = new TextBox();
			this.lbl_distance2 = new Label();
			this.ck_distance2 = new CheckBox();
			this.txt_distance2 = new TextBox();
			this.lbl_distance1 = new Label();
			this.ck_distance1 = new CheckBox();
			this.txt_distance1 = new TextBox();
			this.lbl_detail3 = new Label();
			this.lbl_detail2 = new Label();
			this.lbl_detail1 = new Label();
			this.ck_detailtype = new CheckBox();
			this.cb_detailtype = new ComboBox();
			this.pb_distances = new PictureBox();
			this.pb_detail3 = new PictureBox();
			this.pb_detail2 = new PictureBox();
			this.ilcb_detail2 = new ImageListComboBox();
			this.imageList_detail2 = new ImageList(this.components);
			this.ilcb_detail4 = new ImageListComboBox();
			this.imageList_detail4 = new ImageList(this.components);
			this.ilcb_detail3 = new ImageListComboBox();
			this.imageList_detail3 = new ImageList(this.components);
			this.ilcb_detail1 = new ImageListComboBox();
			this.imageList_detail1 = new ImageList(this.components);
			this.pb_detail1 = new PictureBox();
			this.tabPagePlate = new TabPage();
			this.ck_side2 = new CheckBox();
			this.cb_side2 = new ComboBox();
			this.lbl_side2 = new Label();
			this.ck_side1 = new CheckBox();
			this.cb_side1 = new ComboBox();
			this.lbl_side1 = new Label();
			this.ck_offset2 = new CheckBox();
			this.txt_offset2 = new TextBox();
			this.ck_offset1 = new CheckBox();
			this.txt_offset1 = new TextBox();
			this.lbl_offset1 = new Label();
			this.lbl_offset2 = new Label();
			this.lbl_offsets = new Label();
			this.lbl_column7 = new Label();
			this.lbl_column6 = new Label();
			this.lbl_column5 = new Label();
			this.lbl_column4 = new Label();
			this.ck_frontunique = new CheckBox();
			this.cb_frontunique = new ComboBox();
			this.lbl_frontunique = new Label();
			this.ck_fronttype = new CheckBox();
			this.txt_fronttype = new TextBox();
			this.ck_frontdirection = new CheckBox();
			this.cb_frontdirection = new ComboBox();
			this.lbl_frontdirection = new Label();
			this.ck_text3 = new CheckBox();
			this.txt_text3 = new TextBox();
			this.ck_text2 = new CheckBox();
			this.txt_text2 = new TextBox();
			this.ck_text1 = new CheckBox();
			this.txt_text1 = new TextBox();
			this.btn_material = new Button();
			this.lbl_columnMaterial = new Label();
			this.ck_material = new CheckBox();
			this.txt_material = new TextBox();
			this.ck_value4 = new CheckBox();
			this.txt_value4 = new TextBox();
			this.ck_value3 = new CheckBox();
			this.txt_value3 = new TextBox();
			this.ck_value2 = new CheckBox();
			this.txt_value2 = new TextBox();
			this.ck_value1 = new CheckBox();
			this.txt_value1 = new TextBox();
			this.lbl_column2 = new Label();
			this.lbl_column1 = new Label();
			this.lbl_column3 = new Label();
			this.btn_profile = new Button();
			this.ck_profile = new CheckBox();
			this.txt_profile = new TextBox();
			this.lbl_profile = new Label();
			this.tabPageAttributes = new TabPage();
			this.ck_frontextra = new CheckBox();
			this.txt_frontextra = new TextBox();
			this.ck_frontplate = new CheckBox();
			this.cb_frontplate = new ComboBox();
			this.lbl_frontplate = new Label();
			this.ck_option5 = new CheckBox();
			this.cb_option5 = new ComboBox();
			this.ck_attribute5 = new CheckBox();
			this.txt_attribute5 = new TextBox();
			this.ck_name5 = new CheckBox();
			this.txt_name5 = new TextBox();
			this.ck_option4 = new CheckBox();
			this.cb_option4 = new ComboBox();
			this.ck_attribute4 = new CheckBox();
			this.txt_attribute4 = new TextBox();
			this.ck_name4 = new CheckBox();
			this.txt_name4 = new TextBox();
			this.ck_option3 = new CheckBox();
			this.cb_option3 = new ComboBox();
			this.ck_attribute3 = new CheckBox();
			this.txt_attribute3 = new TextBox();
			this.ck_name3 = new CheckBox();
			this.txt_name3 = new TextBox();
			this.ck_option2 = new CheckBox();
			this.cb_option2 = new ComboBox();
			this.ck_attribute2 = new CheckBox();
			this.txt_attribute2 = new TextBox();
			this.ck_name2 = new CheckBox();
			this.txt_name2 = new TextBox();
			this.lbl_attributeColumn = new Label();
			this.lbl_optionColumn = new Label();
			this.ck_option1 = new CheckBox();
			this.cb_option1 = new ComboBox();
			this.ck_attribute1 = new CheckBox();
			this.txt_attribute1 = new TextBox();
			this.ck_name1 = new CheckBox();
			this.txt_name1 = new TextBox();
			this.lbl_nameColumn = new Label();
			this.tabPageAbout = new TabPage();
			this.m_VersionLabel = new Label();
			this.lbl_versionCaption = new Label();
			this.lbl_productCaption = new Label();
			this.pb_logo = new PictureBox();
			this.saveLoad = new SaveLoad();
			this.helpProvider = new HelpProvider();
			this.ck_profile2 = new CheckBox();
			this.txt_profile2 = new TextBox();
			this.lbl_profile2 = new Label();
			this.tableLayoutPanel.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.tabPageGusset.SuspendLayout();
			((ISupportInitialize)(this.pb_gussetSide)).BeginInit();
			((ISupportInitialize)(this.pb_gusset)).BeginInit();
			this.pn_back.SuspendLayout();
			((ISupportInitialize)(this.pb_back)).BeginInit();
			this.pn_front.SuspendLayout();
			((ISupportInitialize)(this.pb_front)).BeginInit();
			this.tabPageParameters.SuspendLayout();
			((ISupportInitialize)(this.pb_distances)).BeginInit();
			((ISupportInitialize)(this.pb_detail3)).BeginInit();
			((ISupportInitialize)(this.pb_detail2)).BeginInit();
			((ISupportInitialize)(this.pb_detail1)).BeginInit();
			this.tabPagePlate.SuspendLayout();
			this.tabPageAttributes.SuspendLayout();
			this.tabPageAbout.SuspendLayout();
			((ISupportInitialize)(this.pb_logo)).BeginInit();
			this.SuspendLayout();
			//
			// tableLayoutPanel
			//
			this.tableLayoutPanel.ColumnCount = 1;
			this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel.Controls.Add(this.okApplyModifyGetOnOffCancel, 0, 2);
			this.tableLayoutPanel.Controls.Add(this.tabControl, 0, 1);
			this.tableLayoutPanel.Controls.Add(this.saveLoad, 0, 0);
			this.tableLayoutPanel.Dock = DockStyle.Fill;
			this.tableLayoutPanel.Location = new Point(0, 0);
			this.tableLayoutPanel.Name = StringResources.Lookup(10447);
			this.tableLayoutPanel.RowCount = 3;
			this.tableLayoutPanel.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel.Size = new Size(870, 709);
			this.tableLayoutPanel.TabIndex = 0;
			//
			// okApplyModifyGetOnOffCancel
			//
			this.okApplyModifyGetOnOffCancel.Dock = DockStyle.Bottom;
			this.okApplyModifyGetOnOffCancel.Location = new Point(3, 677);
			this.okApplyModifyGetOnOffCancel.Name = StringResources.Lookup(10457);
			this.okApplyModifyGetOnOffCancel.Size = new Size(864, 29);
			this.okApplyModifyGetOnOffCancel.TabIndex = 19;
			this.okApplyModifyGetOnOffCancel.OkClicked += new EventHandler(this.onOk);
			this.okApplyModifyGetOnOffCancel.ApplyClicked += new EventHandler(this.onApply);
			this.okApplyModifyGetOnOffCancel.ModifyClicked += new EventHandler(this.onModify);
			this.okApplyModifyGetOnOffCancel.GetClicked += new EventHandler(this.onGet);
			this.okApplyModifyGetOnOffCancel.OnOffClicked += new EventHandler(this.onOnOff);
			this.okApplyModifyGetOnOffCancel.CancelClicked += new EventHandler(this.onClose);
			//
			// tabControl
			//
			this.tabControl.Controls.Add(this.tabPageGusset);
			this.tabControl.Controls.Add(this.tabPageParameters);
			this.tabControl.Controls.Add(this.tabPagePlate);
			this.tabControl.Controls.Add(this.tabPageAttributes);
			this.tabControl.Controls.Add(this.tabPageAbout);
			this.tabControl.Dock = DockStyle.Fill;
			this.tabControl.Location = new Point(3, 52);
			this.tabControl.Name = StringResources.Lookup(10301);
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new Size(864, 619);
			this.tabControl.TabIndex = 18;
			//
			// tabPageGusset
			//
			this.tabPageGusset.Controls.Add(this.ck_gussettype);
			this.tabPageGusset.Controls.Add(this.cb_gussettype);
			this.tabPageGusset.Controls.Add(this.lbl_gussettype);
			this.tabPageGusset.Controls.Add(this.ck_gussetside);
			this.tabPageGusset.Controls.Add(this.cb_gussetside);
			this.tabPageGusset.Controls.Add(this.ck_dimension8);
			this.tabPageGusset.Controls.Add(this.txt_dimension8);
			this.tabPageGusset.Controls.Add(this.ck_dimension7);
			this.tabPageGusset.Controls.Add(this.txt_dimension7);
			this.tabPageGusset.Controls.Add(this.ck_dimension6);
			this.tabPageGusset.Controls.Add(this.txt_dimension6);
			this.tabPageGusset.Controls.Add(this.ck_dimension5);
			this.tabPageGusset.Controls.Add(this.txt_dimension5);
			this.tabPageGusset.Controls.Add(this.ck_dimension2);
			this.tabPageGusset.Controls.Add(this.txt_dimension2);
			this.tabPageGusset.Controls.Add(this.ck_dimension4);
			this.tabPageGusset.Controls.Add(this.txt_dimension4);
			this.tabPageGusset.Controls.Add(this.ck_dimension3);
			this.tabPageGusset.Controls.Add(this.txt_dimension3);
			this.tabPageGusset.Controls.Add(this.ck_dimension1);
			this.tabPageGusset.Controls.Add(this.lbl_dimensions);
			this.tabPageGusset.Controls.Add(this.txt_dimension1);
			this.tabPageGusset.Controls.Add(this.pb_gussetSide);
			this.tabPageGusset.Controls.Add(this.pb_gusset);
			this.tabPageGusset.Controls.Add(this.pn_back);
			this.tabPageGusset.Controls.Add(this.pn_front);
			this.tabPageGusset.Location = new Point(4, 22);
			this.tabPageGusset.Name = StringResources.Lookup(10289);
			this.tabPageGusset.Padding = new Padding(3);
			this.tabPageGusset.Size = new Size(856, 593);
			this.tabPageGusset.TabIndex = 2;
			this.tabPageGusset.Text = StringResources.Lookup(10246);
			this.tabPageGusset.UseVisualStyleBackColor = true;
			//
			// ck_gussettype
			//
			this.structuresExtender.SetAttributeName(this.ck_gussettype, StringResources.Lookup(10261));
			this.ck_gussettype.AutoSize = true;
			this.ck_gussettype.Checked = true;
			this.ck_gussettype.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_gussettype, true);
			this.ck_gussettype.Location = new Point(174, 312);
			this.ck_gussettype.Name = StringResources.Lookup(10348);
			this.ck_gussettype.Size = new Size(15, 14);
			this.ck_gussettype.TabIndex = 17;
			this.ck_gussettype.UseVisualStyleBackColor = true;
			//
			// cb_gussettype
			//
			this.structuresExtender.SetAttributeName(this.cb_gussettype, StringResources.Lookup(10261));
			this.structuresExtender.SetAttributeTypeName(this.cb_gussettype, StringResources.Lookup(10367));
			this.structuresExtender.SetBindPropertyName(this.cb_gussettype, StringResources.Lookup(10359));
			this.cb_gussettype.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cb_gussettype.FormattingEnabled = true;
			this.cb_gussettype.Items.AddRange(new object[] { StringResources.Lookup(10309), StringResources.Lookup(10329) });
			this.cb_gussettype.Location = new Point(195, 309);
			this.cb_gussettype.Name = StringResources.Lookup(10670);
			this.cb_gussettype.Size = new Size(121, 21);
			this.cb_gussettype.TabIndex = 18;
			this.cb_gussettype.SelectedIndexChanged += new EventHandler(this.gussettype_Change);
			//
			// lbl_gussettype
			//
			this.lbl_gussettype.AutoSize = true;
			this.lbl_gussettype.Location = new Point(42, 312);
			this.lbl_gussettype.Name = StringResources.Lookup(10657);
			this.lbl_gussettype.Size = new Size(111, 13);
			this.lbl_gussettype.TabIndex = 36;
			this.lbl_gussettype.Text = StringResources.Lookup(10681);
			//
			// ck_gussetside
			//
			this.structuresExtender.SetAttributeName(this.ck_gussetside, StringResources.Lookup(10628));
			this.ck_gussetside.AutoSize = true;
			this.ck_gussetside.Checked = true;
			this.ck_gussetside.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_gussetside, true);
			this.ck_gussetside.Location = new Point(452, 312);
			this.ck_gussetside.Name = StringResources.Lookup(10651);
			this.ck_gussetside.Size = new Size(15, 14);
			this.ck_gussetside.TabIndex = 20;
			this.ck_gussetside.UseVisualStyleBackColor = true;
			//
			// cb_gussetside
			//
			this.structuresExtender.SetAttributeName(this.cb_gussetside, StringResources.Lookup(10628));
			this.structuresExtender.SetAttributeTypeName(this.cb_gussetside, StringResources.Lookup(10367));
			this.structuresExtender.SetBindPropertyName(this.cb_gussetside, StringResources.Lookup(10359));
			this.cb_gussetside.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cb_gussetside.FormattingEnabled = true;
			this.cb_gussetside.Items.AddRange(new object[] { StringResources.Lookup(10726), StringResources.Lookup(10720) });
			this.cb_gussetside.Location = new Point(472, 309);
			this.cb_gussetside.Name = StringResources.Lookup(10628);
			this.cb_gussetside.Size = new Size(68, 21);
			this.cb_gussetside.TabIndex = 21;
			//
			// ck_dimension8
			//
			this.structuresExtender.SetAttributeName(this.ck_dimension8, StringResources.Lookup(10749));
			this.ck_dimension8.AutoSize = true;
			this.ck_dimension8.Checked = true;
			this.ck_dimension8.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_dimension8, true);
			this.ck_dimension8.Location = new Point(452, 266);
			this.ck_dimension8.Name = StringResources.Lookup(10737);
			this.ck_dimension8.Size = new Size(15, 14);
			this.ck_dimension8.TabIndex = 15;
			this.ck_dimension8.UseVisualStyleBackColor = true;
			//
			// txt_dimension8
			//
			this.structuresExtender.SetAttributeName(this.txt_dimension8, StringResources.Lookup(10749));
			this.structuresExtender.SetAttributeTypeName(this.txt_dimension8, StringResources.Lookup(10717));
			this.structuresExtender.SetBindPropertyName(this.txt_dimension8, StringResources.Lookup(10714));
			this.txt_dimension8.Location = new Point(472, 263);
			this.txt_dimension8.Name = StringResources.Lookup(10749);
			this.txt_dimension8.Size = new Size(68, 20);
			this.txt_dimension8.TabIndex = 16;
			//
			// ck_dimension7
			//
			this.structuresExtender.SetAttributeName(this.ck_dimension7, StringResources.Lookup(10705));
			this.ck_dimension7.AutoSize = true;
			this.ck_dimension7.Checked = true;
			this.ck_dimension7.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_dimension7, true);
			this.ck_dimension7.Location = new Point(406, 222);
			this.ck_dimension7.Name = StringResources.Lookup(10533);
			this.ck_dimension7.Size = new Size(15, 14);
			this.ck_dimension7.TabIndex = 13;
			this.ck_dimension7.UseVisualStyleBackColor = true;
			//
			// txt_dimension7
			//
			this.structuresExtender.SetAttributeName(this.txt_dimension7, StringResources.Lookup(10705));
			this.structuresExtender.SetAttributeTypeName(this.txt_dimension7, StringResources.Lookup(10717));
			this.structuresExtender.SetBindPropertyName(this.txt_dimension7, StringResources.Lookup(10714));
			this.txt_dimension7.Location = new Point(426, 219);
			this.txt_dimension7.Name = StringResources.Lookup(10705);
			this.txt_dimension7.Size = new Size(68, 20);
			this.txt_dimension7.TabIndex = 14;
			//
			// ck_dimension6
			//
			this.structuresExtender.SetAttributeName(this.ck_dimension6, StringResources.Lookup(10545));
			this.ck_dimension6.AutoSize = true;
			this.ck_dimension6.Checked = true;
			this.ck_dimension6.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_dimension6, true);
			this.ck_dimension6.Location = new Point(406, 78);
			this.ck_dimension6.Name = StringResources.Lookup(10501);
			this.ck_dimension6.Size = new Size(15, 14);
			this.ck_dimension6.TabIndex = 11;
			this.ck_dimension6.UseVisualStyleBackColor = true;
			//
			// txt_dimension6
			//
			this.structuresExtender.SetAttributeName(this.txt_dimension6, StringResources.Lookup(10545));
			this.structuresExtender.SetAttributeTypeName(this.txt_dimension6, StringResources.Lookup(10717));
			this.structuresExtender.SetBindPropertyName(this.txt_dimension6, StringResources.Lookup(10714));
			this.txt_dimension6.Location = new Point(426, 75);
			this.txt_dimension6.Name = StringResources.Lookup(10545);
			this.txt_dimension6.Size = new Size(68, 20);
			this.txt_dimension6.TabIndex = 12;
			//
			// ck_dimension5
			//
			this.structuresExtender.SetAttributeName(this.ck_dimension5, StringResources.Lookup(10513));
			this.ck_dimension5.AutoSize = true;
			this.ck_dimension5.Checked = true;
			this.ck_dimension5.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_dimension5, true);
			this.ck_dimension5.Location = new Point(452, 20);
			this.ck_dimension5.Name = StringResources.Lookup(10597);
			this.ck_dimension5.Size = new Size(15, 14);
			this.ck_dimension5.TabIndex = 9;
			this.ck_dimension5.UseVisualStyleBackColor = true;
			//
			// txt_dimension5
			//
			this.structuresExtender.SetAttributeName(this.txt_dimension5, StringResources.Lookup(10513));
			this.structuresExtender.SetAttributeTypeName(this.txt_dimension5, StringResources.Lookup(10717));
			this.structuresExtender.SetBindPropertyName(this.txt_dimension5, StringResources.Lookup(10714));
			this.txt_dimension5.Location = new Point(472, 17);
			this.txt_dimension5.Name = StringResources.Lookup(10513);
			this.txt_dimension5.Size = new Size(68, 20);
			this.txt_dimension5.TabIndex = 10;
			//
			// ck_dimension2
			//
			this.structuresExtender.SetAttributeName(this.ck_dimension2, StringResources.Lookup(10609));
			this.ck_dimension2.AutoSize = true;
			this.ck_dimension2.Checked = true;
			this.ck_dimension2.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_dimension2, true);
			this.ck_dimension2.Location = new Point(17, 135);
			this.ck_dimension2.Name = StringResources.Lookup(10568);
			this.ck_dimension2.Size = new Size(15, 14);
			this.ck_dimension2.TabIndex = 3;
			this.ck_dimension2.UseVisualStyleBackColor = true;
			//
			// txt_dimension2
			//
			this.structuresExtender.SetAttributeName(this.txt_dimension2, StringResources.Lookup(10609));
			this.structuresExtender.SetAttributeTypeName(this.txt_dimension2, StringResources.Lookup(10717));
			this.structuresExtender.SetBindPropertyName(this.txt_dimension2, StringResources.Lookup(10714));
			this.txt_dimension2.Location = new Point(37, 132);
			this.txt_dimension2.Name = StringResources.Lookup(10609);
			this.txt_dimension2.Size = new Size(68, 20);
			this.txt_dimension2.TabIndex = 4;
			//
			// ck_dimension4
			//
			this.structuresExtender.SetAttributeName(this.ck_dimension4, StringResources.Lookup(10587));
			this.ck_dimension4.AutoSize = true;
			this.ck_dimension4.Checked = true;
			this.ck_dimension4.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_dimension4, true);
			this.ck_dimension4.Location = new Point(143, 279);
			this.ck_dimension4.Name = StringResources.Lookup(10578);
			this.ck_dimension4.Size = new Size(15, 14);
			this.ck_dimension4.TabIndex = 7;
			this.ck_dimension4.UseVisualStyleBackColor = true;
			//
			// txt_dimension4
			//
			this.structuresExtender.SetAttributeName(this.txt_dimension4, StringResources.Lookup(10587));
			this.structuresExtender.SetAttributeTypeName(this.txt_dimension4, StringResources.Lookup(10717));
			this.structuresExtender.SetBindPropertyName(this.txt_dimension4, StringResources.Lookup(10714));
			this.txt_dimension4.Location = new Point(163, 276);
			this.txt_dimension4.Name = StringResources.Lookup(10587);
			this.txt_dimension4.Size = new Size(68, 20);
			this.txt_dimension4.TabIndex = 8;
			//
			// ck_dimension3
			//
			this.structuresExtender.SetAttributeName(this.ck_dimension3, StringResources.Lookup(10941));
			this.ck_dimension3.AutoSize = true;
			this.ck_dimension3.Checked = true;
			this.ck_dimension3.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_dimension3, true);
			this.ck_dimension3.Location = new Point(281, 135);
			this.ck_dimension3.Name = StringResources.Lookup(10932);
			this.ck_dimension3.Size = new Size(15, 14);
			this.ck_dimension3.TabIndex = 5;
			this.ck_dimension3.UseVisualStyleBackColor = true;
			//
			// txt_dimension3
			//
			this.structuresExtender.SetAttributeName(this.txt_dimension3, StringResources.Lookup(10941));
			this.structuresExtender.SetAttributeTypeName(this.txt_dimension3, StringResources.Lookup(10717));
			this.structuresExtender.SetBindPropertyName(this.txt_dimension3, StringResources.Lookup(10714));
			this.txt_dimension3.Location = new Point(301, 132);
			this.txt_dimension3.Name = StringResources.Lookup(10941);
			this.txt_dimension3.Size = new Size(68, 20);
			this.txt_dimension3.TabIndex = 6;
			//
			// ck_dimension1
			//
			this.structuresExtender.SetAttributeName(this.ck_dimension1, StringResources.Lookup(10887));
			this.ck_dimension1.AutoSize = true;
			this.ck_dimension1.Checked = true;
			this.ck_dimension1.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_dimension1, true);
			this.ck_dimension1.Location = new Point(143, 12);
			this.ck_dimension1.Name = StringResources.Lookup(10910);
			this.ck_dimension1.Size = new Size(15, 14);
			this.ck_dimension1.TabIndex = 1;
			this.ck_dimension1.UseVisualStyleBackColor = true;
			//
			// lbl_dimensions
			//
			this.lbl_dimensions.AutoSize = true;
			this.lbl_dimensions.Location = new Point(18, 10);
			this.lbl_dimensions.Name = StringResources.Lookup(10985);
			this.lbl_dimensions.Size = new Size(62, 13);
			this.lbl_dimensions.TabIndex = 19;
			this.lbl_dimensions.Text = StringResources.Lookup(11004);
			//
			// txt_dimension1
			//
			this.structuresExtender.SetAttributeName(this.txt_dimension1, StringResources.Lookup(10887));
			this.structuresExtender.SetAttributeTypeName(this.txt_dimension1, StringResources.Lookup(10717));
			this.structuresExtender.SetBindPropertyName(this.txt_dimension1, StringResources.Lookup(10714));
			this.txt_dimension1.Location = new Point(163, 9);
			this.txt_dimension1.Name = StringResources.Lookup(10887);
			this.txt_dimension1.Size = new Size(68, 20);
			this.txt_dimension1.TabIndex = 2;
			//
			// pb_gussetSide
			//
			this.pb_gussetSide.BackColor = Color.Transparent;
			this.pb_gussetSide.Image = ((Image)(resources.GetObject(StringResources.Lookup(10995))));
			this.pb_gussetSide.Location = new Point(472, 17);
			this.pb_gussetSide.Name = StringResources.Lookup(10974);
			this.pb_gussetSide.Size = new Size(100, 266);
			this.pb_gussetSide.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pb_gussetSide.TabIndex = 12;
			this.pb_gussetSide.TabStop = false;
			//
			// pb_gusset
			//
			this.pb_gusset.Image = ((Image)(resources.GetObject(StringResources.Lookup(10799))));
			this.pb_gusset.Location = new Point(111, 32);
			this.pb_gusset.Name = StringResources.Lookup(10810);
			this.pb_gusset.Size = new Size(178, 251);
			this.pb_gusset.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pb_gusset.TabIndex = 10;
			this.pb_gusset.TabStop = false;
			//
			// pn_back
			//
			this.pn_back.Controls.Add(this.cb_backshape);
			this.pn_back.Controls.Add(this.ck_backshaperadius);
			this.pn_back.Controls.Add(this.txt_back1);
			this.pn_back.Controls.Add(this.txt_backshaperadius);
			this.pn_back.Controls.Add(this.ck_back1);
			this.pn_back.Controls.Add(this.txt_back2);
			this.pn_back.Controls.Add(this.ck_back2);
			this.pn_back.Controls.Add(this.ck_backshape);
			this.pn_back.Controls.Add(this.txt_back5);
			this.pn_back.Controls.Add(this.ck_back3);
			this.pn_back.Controls.Add(this.ck_back5);
			this.pn_back.Controls.Add(this.txt_back3);
			this.pn_back.Controls.Add(this.txt_back4);
			this.pn_back.Controls.Add(this.ck_back4);
			this.pn_back.Controls.Add(this.pb_back);
			this.pn_back.Location = new Point(37, 338);
			this.pn_back.Name = StringResources.Lookup(10763);
			this.pn_back.Size = new Size(450, 255);
			this.pn_back.TabIndex = 19;
			this.pn_back.Visible = false;
			//
			// cb_backshape
			//
			this.structuresExtender.SetAttributeName(this.cb_backshape, StringResources.Lookup(10780));
			this.structuresExtender.SetAttributeTypeName(this.cb_backshape, StringResources.Lookup(10367));
			this.structuresExtender.SetBindPropertyName(this.cb_backshape, StringResources.Lookup(10359));
			this.cb_backshape.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cb_backshape.FormattingEnabled = true;
			this.cb_backshape.Items.AddRange(new object[] { StringResources.Lookup(10862), StringResources.Lookup(10874) });
			this.cb_backshape.Location = new Point(150, 208);
			this.cb_backshape.Name = StringResources.Lookup(10780);
			this.cb_backshape.Size = new Size(153, 21);
			this.cb_backshape.TabIndex = 12;
			this.cb_backshape.SelectedIndexChanged += new EventHandler(this.backshape_Change);
			//
			// ck_backshaperadius
			//
			this.structuresExtender.SetAttributeName(this.ck_backshaperadius, StringResources.Lookup(10819));
			this.ck_backshaperadius.AutoSize = true;
			this.ck_backshaperadius.Checked = true;
			this.ck_backshaperadius.CheckState = CheckState.Checked;
			this.ck_backshaperadius.Enabled = false;
			this.structuresExtender.SetIsFilter(this.ck_backshaperadius, true);
			this.ck_backshaperadius.Location = new Point(318, 212);
			this.ck_backshaperadius.Name = StringResources.Lookup(10835);
			this.ck_backshaperadius.Size = new Size(15, 14);
			this.ck_backshaperadius.TabIndex = 13;
			this.ck_backshaperadius.UseVisualStyleBackColor = true;
			//
			// txt_back1
			//
			this.structuresExtender.SetAttributeName(this.txt_back1, StringResources.Lookup(11195));
			this.structuresExtender.SetAttributeTypeName(this.txt_back1, StringResources.Lookup(11185));
			this.structuresExtender.SetBindPropertyName(this.txt_back1, StringResources.Lookup(10714));
			this.txt_back1.Location = new Point(101, 28);
			this.txt_back1.Name = StringResources.Lookup(11144);
			this.txt_back1.Size = new Size(68, 20);
			this.txt_back1.TabIndex = 2;
			//
			// txt_backshaperadius
			//
			this.structuresExtender.SetAttributeName(this.txt_backshaperadius, StringResources.Lookup(10819));
			this.structuresExtender.SetAttributeTypeName(this.txt_backshaperadius, StringResources.Lookup(10717));
			this.structuresExtender.SetBindPropertyName(this.txt_backshaperadius, StringResources.Lookup(10714));
			this.txt_backshaperadius.Enabled = false;
			this.txt_backshaperadius.Location = new Point(338, 209);
			this.txt_backshaperadius.Name = StringResources.Lookup(10819);
			this.txt_backshaperadius.Size = new Size(68, 20);
			this.txt_backshaperadius.TabIndex = 14;
			//
			// ck_back1
			//
			this.structuresExtender.SetAttributeName(this.ck_back1, StringResources.Lookup(11195));
			this.ck_back1.AutoSize = true;
			this.ck_back1.Checked = true;
			this.ck_back1.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_back1, true);
			this.ck_back1.Location = new Point(81, 31);
			this.ck_back1.Name = StringResources.Lookup(11142);
			this.ck_back1.Size = new Size(15, 14);
			this.ck_back1.TabIndex = 1;
			this.ck_back1.UseVisualStyleBackColor = true;
			//
			// txt_back2
			//
			this.structuresExtender.SetAttributeName(this.txt_back2, StringResources.Lookup(11156));
			this.structuresExtender.SetAttributeTypeName(this.txt_back2, StringResources.Lookup(11185));
			this.structuresExtender.SetBindPropertyName(this.txt_back2, StringResources.Lookup(10714));
			this.txt_back2.Location = new Point(372, 87);
			this.txt_back2.Name = StringResources.Lookup(11154);
			this.txt_back2.Size = new Size(68, 20);
			this.txt_back2.TabIndex = 4;
			//
			// ck_back2
			//
			this.structuresExtender.SetAttributeName(this.ck_back2, StringResources.Lookup(11156));
			this.ck_back2.AutoSize = true;
			this.ck_back2.Checked = true;
			this.ck_back2.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_back2, true);
			this.ck_back2.Location = new Point(352, 90);
			this.ck_back2.Name = StringResources.Lookup(11240);
			this.ck_back2.Size = new Size(15, 14);
			this.ck_back2.TabIndex = 3;
			this.ck_back2.UseVisualStyleBackColor = true;
			//
			// ck_backshape
			//
			this.structuresExtender.SetAttributeName(this.ck_backshape, StringResources.Lookup(10780));
			this.ck_backshape.AutoSize = true;
			this.ck_backshape.Checked = true;
			this.ck_backshape.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_backshape, true);
			this.ck_backshape.Location = new Point(130, 212);
			this.ck_backshape.Name = StringResources.Lookup(11262);
			this.ck_backshape.Size = new Size(15, 14);
			this.ck_backshape.TabIndex = 11;
			this.ck_backshape.UseVisualStyleBackColor = true;
			//
			// txt_back5
			//
			this.structuresExtender.SetAttributeName(this.txt_back5, StringResources.Lookup(11200));
			this.structuresExtender.SetAttributeTypeName(this.txt_back5, StringResources.Lookup(10717));
			this.structuresExtender.SetBindPropertyName(this.txt_back5, StringResources.Lookup(10714));
			this.txt_back5.Location = new Point(284, 174);
			this.txt_back5.Name = StringResources.Lookup(11222);
			this.txt_back5.Size = new Size(68, 20);
			this.txt_back5.TabIndex = 10;
			//
			// ck_back3
			//
			this.structuresExtender.SetAttributeName(this.ck_back3, StringResources.Lookup(11044));
			this.ck_back3.AutoSize = true;
			this.ck_back3.Checked = true;
			this.ck_back3.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_back3, true);
			this.ck_back3.Location = new Point(150, 129);
			this.ck_back3.Name = StringResources.Lookup(11067);
			this.ck_back3.Size = new Size(15, 14);
			this.ck_back3.TabIndex = 5;
			this.ck_back3.UseVisualStyleBackColor = true;
			//
			// ck_back5
			//
			this.structuresExtender.SetAttributeName(this.ck_back5, StringResources.Lookup(11222));
			this.ck_back5.AutoSize = true;
			this.ck_back5.Checked = true;
			this.ck_back5.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_back5, true);
			this.ck_back5.Location = new Point(264, 177);
			this.ck_back5.Name = StringResources.Lookup(11014);
			this.ck_back5.Size = new Size(15, 14);
			this.ck_back5.TabIndex = 9;
			this.ck_back5.UseVisualStyleBackColor = true;
			//
			// txt_back3
			//
			this.structuresExtender.SetAttributeName(this.txt_back3, StringResources.Lookup(11116));
			this.structuresExtender.SetAttributeTypeName(this.txt_back3, StringResources.Lookup(11185));
			this.structuresExtender.SetBindPropertyName(this.txt_back3, StringResources.Lookup(10714));
			this.txt_back3.Location = new Point(170, 126);
			this.txt_back3.Name = StringResources.Lookup(11044);
			this.txt_back3.Size = new Size(68, 20);
			this.txt_back3.TabIndex = 6;
			//
			// txt_back4
			//
			this.structuresExtender.SetAttributeName(this.txt_back4, StringResources.Lookup(11107));
			this.structuresExtender.SetAttributeTypeName(this.txt_back4, StringResources.Lookup(10717));
			this.structuresExtender.SetBindPropertyName(this.txt_back4, StringResources.Lookup(10714));
			this.txt_back4.Location = new Point(34, 174);
			this.txt_back4.Name = StringResources.Lookup(11121);
			this.txt_back4.Size = new Size(68, 20);
			this.txt_back4.TabIndex = 8;
			//
			// ck_back4
			//
			this.structuresExtender.SetAttributeName(this.ck_back4, StringResources.Lookup(11121));
			this.ck_back4.AutoSize = true;
			this.ck_back4.Checked = true;
			this.ck_back4.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_back4, true);
			this.ck_back4.Location = new Point(14, 177);
			this.ck_back4.Name = StringResources.Lookup(11079);
			this.ck_back4.Size = new Size(15, 14);
			this.ck_back4.TabIndex = 7;
			this.ck_back4.UseVisualStyleBackColor = true;
			//
			// pb_back
			//
			this.pb_back.Image = ((Image)(resources.GetObject(StringResources.Lookup(11437))));
			this.pb_back.Location = new Point(8, 53);
			this.pb_back.Name = StringResources.Lookup(11455);
			this.pb_back.Size = new Size(376, 191);
			this.pb_back.SizeMode = PictureBoxSizeMode.Zoom;
			this.pb_back.TabIndex = 11;
			this.pb_back.TabStop = false;
			//
			// pn_front
			//
			this.pn_front.Controls.Add(this.cb_frontshape);
			this.pn_front.Controls.Add(this.ck_frontshaperadius);
			this.pn_front.Controls.Add(this.txt_front1);
			this.pn_front.Controls.Add(this.txt_frontshaperadius);
			this.pn_front.Controls.Add(this.ck_front1);
			this.pn_front.Controls.Add(this.txt_front2);
			this.pn_front.Controls.Add(this.ck_front2);
			this.pn_front.Controls.Add(this.ck_frontshape);
			this.pn_front.Controls.Add(this.txt_front5);
			this.pn_front.Controls.Add(this.ck_front3);
			this.pn_front.Controls.Add(this.ck_front5);
			this.pn_front.Controls.Add(this.txt_front3);
			this.pn_front.Controls.Add(this.txt_front4);
			this.pn_front.Controls.Add(this.ck_front4);
			this.pn_front.Controls.Add(this.pb_front);
			this.pn_front.Location = new Point(37, 338);
			this.pn_front.Name = StringResources.Lookup(11443);
			this.pn_front.Size = new Size(419, 255);
			this.pn_front.TabIndex = 19;
			//
			// cb_frontshape
			//
			this.structuresExtender.SetAttributeName(this.cb_frontshape, StringResources.Lookup(11396));
			this.structuresExtender.SetAttributeTypeName(this.cb_frontshape, StringResources.Lookup(10367));
			this.structuresExtender.SetBindPropertyName(this.cb_frontshape, StringResources.Lookup(10359));
			this.cb_frontshape.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cb_frontshape.FormattingEnabled = true;
			this.cb_frontshape.Items.AddRange(new object[] { StringResources.Lookup(10862), StringResources.Lookup(10874) });
			this.cb_frontshape.Location = new Point(150, 208);
			this.cb_frontshape.Name = StringResources.Lookup(11396);
			this.cb_frontshape.Size = new Size(153, 21);
			this.cb_frontshape.TabIndex = 12;
			this.cb_frontshape.SelectedIndexChanged += new EventHandler(this.frontshape_Change);
			//
			// ck_frontshaperadius
			//
			this.structuresExtender.SetAttributeName(this.ck_frontshaperadius, StringResources.Lookup(11412));
			this.ck_frontshaperadius.AutoSize = true;
			this.ck_frontshaperadius.Checked = true;
			this.ck_frontshaperadius.CheckState = CheckState.Checked;
			this.ck_frontshaperadius.Enabled = false;
			this.structuresExtender.SetIsFilter(this.ck_frontshaperadius, true);
			this.ck_frontshaperadius.Location = new Point(318, 212);
			this.ck_frontshaperadius.Name = StringResources.Lookup(11498);
			this.ck_frontshaperadius.Size = new Size(15, 14);
			this.ck_frontshaperadius.TabIndex = 13;
			this.ck_frontshaperadius.UseVisualStyleBackColor = true;
			//
			// txt_front1
			//
			this.structuresExtender.SetAttributeName(this.txt_front1, StringResources.Lookup(11504));
			this.structuresExtender.SetAttributeTypeName(this.txt_front1, StringResources.Lookup(10717));
			this.structuresExtender.SetBindPropertyName(this.txt_front1, StringResources.Lookup(10714));
			this.txt_front1.Location = new Point(64, 75);
			this.txt_front1.Name = StringResources.Lookup(11504);
			this.txt_front1.Size = new Size(68, 20);
			this.txt_front1.TabIndex = 2;
			//
			// txt_frontshaperadius
			//
			this.structuresExtender.SetAttributeName(this.txt_frontshaperadius, StringResources.Lookup(11412));
			this.structuresExtender.SetAttributeTypeName(this.txt_frontshaperadius, StringResources.Lookup(10717));
			this.structuresExtender.SetBindPropertyName(this.txt_frontshaperadius, StringResources.Lookup(10714));
			this.txt_frontshaperadius.Enabled = false;
			this.txt_frontshaperadius.Location = new Point(338, 209);
			this.txt_frontshaperadius.Name = StringResources.Lookup(11412);
			this.txt_frontshaperadius.Size = new Size(68, 20);
			this.txt_frontshaperadius.TabIndex = 14;
			//
			// ck_front1
			//
			this.structuresExtender.SetAttributeName(this.ck_front1, StringResources.Lookup(11504));
			this.ck_front1.AutoSize = true;
			this.ck_front1.Checked = true;
			this.ck_front1.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_front1, true);
			this.ck_front1.Location = new Point(44, 78);
			this.ck_front1.Name = StringResources.Lookup(11460);
			this.ck_front1.Size = new Size(15, 14);
			this.ck_front1.TabIndex = 1;
			this.ck_front1.UseVisualStyleBackColor = true;
			//
			// txt_front2
			//
			this.structuresExtender.SetAttributeName(this.txt_front2, StringResources.Lookup(11472));
			this.structuresExtender.SetAttributeTypeName(this.txt_front2, StringResources.Lookup(10717));
			this.structuresExtender.SetBindPropertyName(this.txt_front2, StringResources.Lookup(10714));
			this.txt_front2.Location = new Point(275, 75);
			this.txt_front2.Name = StringResources.Lookup(11472);
			this.txt_front2.Size = new Size(68, 20);
			this.txt_front2.TabIndex = 4;
			//
			// ck_front2
			//
			this.structuresExtender.SetAttributeName(this.ck_front2, StringResources.Lookup(11472));
			this.ck_front2.AutoSize = true;
			this.ck_front2.Checked = true;
			this.ck_front2.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_front2, true);
			this.ck_front2.Location = new Point(255, 78);
			this.ck_front2.Name = StringResources.Lookup(11300);
			this.ck_front2.Size = new Size(15, 14);
			this.ck_front2.TabIndex = 3;
			this.ck_front2.UseVisualStyleBackColor = true;
			//
			// ck_frontshape
			//
			this.structuresExtender.SetAttributeName(this.ck_frontshape, StringResources.Lookup(11396));
			this.ck_frontshape.AutoSize = true;
			this.ck_frontshape.Checked = true;
			this.ck_frontshape.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_frontshape, true);
			this.ck_frontshape.Location = new Point(130, 212);
			this.ck_frontshape.Name = StringResources.Lookup(11312);
			this.ck_frontshape.Size = new Size(15, 14);
			this.ck_frontshape.TabIndex = 11;
			this.ck_frontshape.UseVisualStyleBackColor = true;
			//
			// txt_front5
			//
			this.structuresExtender.SetAttributeName(this.txt_front5, StringResources.Lookup(11288));
			this.structuresExtender.SetAttributeTypeName(this.txt_front5, StringResources.Lookup(10717));
			this.structuresExtender.SetBindPropertyName(this.txt_front5, StringResources.Lookup(10714));
			this.txt_front5.Location = new Point(284, 174);
			this.txt_front5.Name = StringResources.Lookup(11288);
			this.txt_front5.Size = new Size(68, 20);
			this.txt_front5.TabIndex = 10;
			//
			// ck_front3
			//
			this.structuresExtender.SetAttributeName(this.ck_front3, StringResources.Lookup(11372));
			this.ck_front3.AutoSize = true;
			this.ck_front3.Checked = true;
			this.ck_front3.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_front3, true);
			this.ck_front3.Location = new Point(150, 129);
			this.ck_front3.Name = StringResources.Lookup(11361);
			this.ck_front3.Size = new Size(15, 14);
			this.ck_front3.TabIndex = 5;
			this.ck_front3.UseVisualStyleBackColor = true;
			//
			// ck_front5
			//
			this.structuresExtender.SetAttributeName(this.ck_front5, StringResources.Lookup(11288));
			this.ck_front5.AutoSize = true;
			this.ck_front5.Checked = true;
			this.ck_front5.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_front5, true);
			this.ck_front5.Location = new Point(264, 177);
			this.ck_front5.Name = StringResources.Lookup(11378);
			this.ck_front5.Size = new Size(15, 14);
			this.ck_front5.TabIndex = 9;
			this.ck_front5.UseVisualStyleBackColor = true;
			//
			// txt_front3
			//
			this.structuresExtender.SetAttributeName(this.txt_front3, StringResources.Lookup(11372));
			this.structuresExtender.SetAttributeTypeName(this.txt_front3, StringResources.Lookup(10717));
			this.structuresExtender.SetBindPropertyName(this.txt_front3, StringResources.Lookup(10714));
			this.txt_front3.Location = new Point(170, 126);
			this.txt_front3.Name = StringResources.Lookup(11372);
			this.txt_front3.Size = new Size(68, 20);
			this.txt_front3.TabIndex = 6;
			//
			// txt_front4
			//
			this.structuresExtender.SetAttributeName(this.txt_front4, StringResources.Lookup(11358));
			this.structuresExtender.SetAttributeTypeName(this.txt_front4, StringResources.Lookup(10717));
			this.structuresExtender.SetBindPropertyName(this.txt_front4, StringResources.Lookup(10714));
			this.txt_front4.Location = new Point(34, 174);
			this.txt_front4.Name = StringResources.Lookup(11358);
			this.txt_front4.Size = new Size(68, 20);
			this.txt_front4.TabIndex = 8;
			//
			// ck_front4
			//
			this.structuresExtender.SetAttributeName(this.ck_front4, StringResources.Lookup(11358));
			this.ck_front4.AutoSize = true;
			this.ck_front4.Checked = true;
			this.ck_front4.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_front4, true);
			this.ck_front4.Location = new Point(14, 177);
			this.ck_front4.Name = StringResources.Lookup(11346);
			this.ck_front4.Size = new Size(15, 14);
			this.ck_front4.TabIndex = 7;
			this.ck_front4.UseVisualStyleBackColor = true;
			//
			// pb_front
			//
			this.pb_front.Image = ((Image)(resources.GetObject(StringResources.Lookup(11710))));
			this.pb_front.Location = new Point(8, 53);
			this.pb_front.Name = StringResources.Lookup(11652);
			this.pb_front.Size = new Size(376, 191);
			this.pb_front.SizeMode = PictureBoxSizeMode.Zoom;
			this.pb_front.TabIndex = 11;
			this.pb_front.TabStop = false;
			//
			// tabPageParameters
			//
			this.tabPageParameters.Controls.Add(this.lbl_distance4);
			this.tabPageParameters.Controls.Add(this.ck_distance4);
			this.tabPageParameters.Controls.Add(this.txt_distance4);
			this.tabPageParameters.Controls.Add(this.lbl_distance3);
			this.tabPageParameters.Controls.Add(this.ck_distance3);
			this.tabPageParameters.Controls.Add(this.txt_distance3);
			this.tabPageParameters.Controls.Add(this.lbl_distance2);
			this.tabPageParameters.Controls.Add(this.ck_distance2);
			this.tabPageParameters.Controls.Add(this.txt_distance2);
			this.tabPageParameters.Controls.Add(this.lbl_distance1);
			this.tabPageParameters.Controls.Add(this.ck_distance1);
			this.tabPageParameters.Controls.Add(this.txt_distance1);
			this.tabPageParameters.Controls.Add(this.lbl_detail3);
			this.tabPageParameters.Controls.Add(this.lbl_detail2);
			this.tabPageParameters.Controls.Add(this.lbl_detail1);
			this.tabPageParameters.Controls.Add(this.ck_detailtype);
			this.tabPageParameters.Controls.Add(this.cb_detailtype);
			this.tabPageParameters.Controls.Add(this.pb_distances);
			this.tabPageParameters.Controls.Add(this.pb_detail3);
			this.tabPageParameters.Controls.Add(this.pb_detail2);
			this.tabPageParameters.Controls.Add(this.ilcb_detail2);
			this.tabPageParameters.Controls.Add(this.ilcb_detail4);
			this.tabPageParameters.Controls.Add(this.ilcb_detail3);
			this.tabPageParameters.Controls.Add(this.ilcb_detail1);
			this.tabPageParameters.Controls.Add(this.pb_detail1);
			this.tabPageParameters.Location = new Point(4, 22);
			this.tabPageParameters.Name = StringResources.Lookup(11668);
			this.tabPageParameters.Size = new Size(856, 593);
			this.tabPageParameters.TabIndex = 6;
			this.tabPageParameters.Text = StringResources.Lookup(11751);
			this.tabPageParameters.UseVisualStyleBackColor = true;
			//
			// lbl_distance4
			//
			this.lbl_distance4.AutoSize = true;
			this.lbl_distance4.Location = new Point(147, 445);
			this.lbl_distance4.Name = StringResources.Lookup(11767);
			this.lbl_distance4.Size = new Size(16, 13);
			this.lbl_distance4.TabIndex = 47;
			this.lbl_distance4.Text = StringResources.Lookup(11727);
			//
			// ck_distance4
			//
			this.structuresExtender.SetAttributeName(this.ck_distance4, StringResources.Lookup(11720));
			this.ck_distance4.AutoSize = true;
			this.ck_distance4.Checked = true;
			this.ck_distance4.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_distance4, true);
			this.ck_distance4.Location = new Point(173, 445);
			this.ck_distance4.Name = StringResources.Lookup(11714);
			this.ck_distance4.Size = new Size(15, 14);
			this.ck_distance4.TabIndex = 13;
			this.ck_distance4.UseVisualStyleBackColor = true;
			//
			// txt_distance4
			//
			this.structuresExtender.SetAttributeName(this.txt_distance4, StringResources.Lookup(11720));
			this.structuresExtender.SetAttributeTypeName(this.txt_distance4, StringResources.Lookup(11185));
			this.structuresExtender.SetBindPropertyName(this.txt_distance4, StringResources.Lookup(10714));
			this.txt_distance4.Location = new Point(193, 442);
			this.txt_distance4.Name = StringResources.Lookup(11720);
			this.txt_distance4.Size = new Size(70, 20);
			this.txt_distance4.TabIndex = 14;
			//
			// lbl_distance3
			//
			this.lbl_distance3.AutoSize = true;
			this.lbl_distance3.Location = new Point(147, 419);
			this.lbl_distance3.Name = StringResources.Lookup(11564);
			this.lbl_distance3.Size = new Size(16, 13);
			this.lbl_distance3.TabIndex = 44;
			this.lbl_distance3.Text = StringResources.Lookup(11556);
			//
			// ck_distance3
			//
			this.structuresExtender.SetAttributeName(this.ck_distance3, StringResources.Lookup(11553));
			this.ck_distance3.AutoSize = true;
			this.ck_distance3.Checked = true;
			this.ck_distance3.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_distance3, true);
			this.ck_distance3.Location = new Point(173, 419);
			this.ck_distance3.Name = StringResources.Lookup(11579);
			this.ck_distance3.Size = new Size(15, 14);
			this.ck_distance3.TabIndex = 11;
			this.ck_distance3.UseVisualStyleBackColor = true;
			//
			// txt_distance3
			//
			this.structuresExtender.SetAttributeName(this.txt_distance3, StringResources.Lookup(11553));
			this.structuresExtender.SetAttributeTypeName(this.txt_distance3, StringResources.Lookup(11185));
			this.structuresExtender.SetBindPropertyName(this.txt_distance3, StringResources.Lookup(10714));
			this.txt_distance3.Location = new Point(193, 416);
			this.txt_distance3.Name = StringResources.Lookup(11553);
			this.txt_distance3.Size = new Size(70, 20);
			this.txt_distance3.TabIndex = 12;
			//
			// lbl_distance2
			//
			this.lbl_distance2.AutoSize = true;
			this.lbl_distance2.Location = new Point(147, 393);
			this.lbl_distance2.Name = StringResources.Lookup(11525);
			this.lbl_distance2.Size = new Size(16, 13);
			this.lbl_distance2.TabIndex = 41;
			this.lbl_distance2.Text = StringResources.Lookup(11549);
			//
			// ck_distance2
			//
			this.structuresExtender.SetAttributeName(this.ck_distance2, StringResources.Lookup(11550));
			this.ck_distance2.AutoSize = true;
			this.ck_distance2.Checked = true;
			this.ck_distance2.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_distance2, true);
			this.ck_distance2.Location = new Point(173, 393);
			this.ck_distance2.Name = StringResources.Lookup(11536);
			this.ck_distance2.Size = new Size(15, 14);
			this.ck_distance2.TabIndex = 9;
			this.ck_distance2.UseVisualStyleBackColor = true;
			//
			// txt_distance2
			//
			this.structuresExtender.SetAttributeName(this.txt_distance2, StringResources.Lookup(11550));
			this.structuresExtender.SetAttributeTypeName(this.txt_distance2, StringResources.Lookup(11185));
			this.structuresExtender.SetBindPropertyName(this.txt_distance2, StringResources.Lookup(10714));
			this.txt_distance2.Location = new Point(193, 390);
			this.txt_distance2.Name = StringResources.Lookup(11550);
			this.txt_distance2.Size = new Size(70, 20);
			this.txt_distance2.TabIndex = 10;
			//
			// lbl_distance1
			//
			this.lbl_distance1.AutoSize = true;
			this.lbl_distance1.Location = new Point(147, 367);
			this.lbl_distance1.Name = StringResources.Lookup(11618);
			this.lbl_distance1.Size = new Size(16, 13);
			this.lbl_distance1.TabIndex = 38;
			this.lbl_distance1.Text = StringResources.Lookup(11642);
			//
			// ck_distance1
			//
			this.structuresExtender.SetAttributeName(this.ck_distance1, StringResources.Lookup(11639));
			this.ck_distance1.AutoSize = true;
			this.ck_distance1.Checked = true;
			this.ck_distance1.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_distance1, true);
			this.ck_distance1.Location = new Point(173, 367);
			this.ck_distance1.Name = StringResources.Lookup(11593);
			this.ck_distance1.Size = new Size(15, 14);
			this.ck_distance1.TabIndex = 7;
			this.ck_distance1.UseVisualStyleBackColor = true;
			//
			// txt_distance1
			//
			this.structuresExtender.SetAttributeName(this.txt_distance1, StringResources.Lookup(11639));
			this.structuresExtender.SetAttributeTypeName(this.txt_distance1, StringResources.Lookup(11185));
			this.structuresExtender.SetBindPropertyName(this.txt_distance1, StringResources.Lookup(10714));
			this.txt_distance1.Location = new Point(193, 364);
			this.txt_distance1.Name = StringResources.Lookup(11639);
			this.txt_distance1.Size = new Size(70, 20);
			this.txt_distance1.TabIndex = 8;
			//
			// lbl_detail3
			//
			this.lbl_detail3.AutoSize = true;
			this.lbl_detail3.Location = new Point(659, 310);
			this.lbl_detail3.Name = StringResources.Lookup(11611);
			this.lbl_detail3.Size = new Size(65, 13);
			this.lbl_detail3.TabIndex = 35;
			this.lbl_detail3.Text = StringResources.Lookup(11603);
			//
			// lbl_detail2
			//
			this.lbl_detail2.AutoSize = true;
			this.lbl_detail2.Location = new Point(407, 310);
			this.lbl_detail2.Name = StringResources.Lookup(11943);
			this.lbl_detail2.Size = new Size(65, 13);
			this.lbl_detail2.TabIndex = 34;
			this.lbl_detail2.Text = StringResources.Lookup(11967);
			//
			// lbl_detail1
			//
			this.lbl_detail1.AutoSize = true;
			this.lbl_detail1.Location = new Point(158, 310);
			this.lbl_detail1.Name = StringResources.Lookup(11955);
			this.lbl_detail1.Size = new Size(65, 13);
			this.lbl_detail1.TabIndex = 33;
			this.lbl_detail1.Text = StringResources.Lookup(11915);
			//
			// ck_detailtype
			//
			this.structuresExtender.SetAttributeName(this.ck_detailtype, StringResources.Lookup(11935));
			this.ck_detailtype.AutoSize = true;
			this.ck_detailtype.Checked = true;
			this.ck_detailtype.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_detailtype, true);
			this.ck_detailtype.Location = new Point(32, 26);
			this.ck_detailtype.Name = StringResources.Lookup(11922);
			this.ck_detailtype.Size = new Size(15, 14);
			this.ck_detailtype.TabIndex = 1;
			this.ck_detailtype.UseVisualStyleBackColor = true;
			//
			// cb_detailtype
			//
			this.structuresExtender.SetAttributeName(this.cb_detailtype, StringResources.Lookup(11935));
			this.structuresExtender.SetAttributeTypeName(this.cb_detailtype, StringResources.Lookup(10367));
			this.structuresExtender.SetBindPropertyName(this.cb_detailtype, StringResources.Lookup(10359));
			this.cb_detailtype.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cb_detailtype.FormattingEnabled = true;
			this.cb_detailtype.Items.AddRange(new object[] { StringResources.Lookup(12025), StringResources.Lookup(11915), StringResources.Lookup(11967), StringResources.Lookup(11603) });
			this.cb_detailtype.Location = new Point(53, 23);
			this.cb_detailtype.Name = StringResources.Lookup(11935);
			this.cb_detailtype.Size = new Size(153, 21);
			this.cb_detailtype.TabIndex = 2;
			//
			// pb_distances
			//
			this.pb_distances.Image = ((Image)(resources.GetObject(StringResources.Lookup(11978))));
			this.pb_distances.Location = new Point(282, 364);
			this.pb_distances.Name = StringResources.Lookup(11988);
			this.pb_distances.Size = new Size(146, 104);
			this.pb_distances.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pb_distances.TabIndex = 32;
			this.pb_distances.TabStop = false;
			//
			// pb_detail3
			//
			this.pb_detail3.Image = ((Image)(resources.GetObject(StringResources.Lookup(11816))));
			this.pb_detail3.Location = new Point(585, 66);
			this.pb_detail3.Name = StringResources.Lookup(11834);
			this.pb_detail3.Size = new Size(192, 228);
			this.pb_detail3.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pb_detail3.TabIndex = 31;
			this.pb_detail3.TabStop = false;
			//
			// pb_detail2
			//
			this.pb_detail2.Image = ((Image)(resources.GetObject(StringResources.Lookup(11790))));
			this.pb_detail2.Location = new Point(343, 66);
			this.pb_detail2.Name = StringResources.Lookup(11800);
			this.pb_detail2.Size = new Size(192, 225);
			this.pb_detail2.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pb_detail2.TabIndex = 30;
			this.pb_detail2.TabStop = false;
			//
			// ilcb_detail2
			//
			this.structuresExtender.SetAttributeName(this.ilcb_detail2, StringResources.Lookup(11884));
			this.structuresExtender.SetAttributeTypeName(this.ilcb_detail2, StringResources.Lookup(10367));
			this.ilcb_detail2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.ilcb_detail2.BackColor = Color.Transparent;
			this.ilcb_detail2.BackgroundImageLayout = ImageLayout.None;
			this.structuresExtender.SetBindPropertyName(this.ilcb_detail2, StringResources.Lookup(10359));
			this.ilcb_detail2.DefaultValue = "";
			this.ilcb_detail2.HoverColor = Color.DodgerBlue;
			this.ilcb_detail2.ImageList = this.imageList_detail2;
			this.ilcb_detail2.Location = new Point(226, 74);
			this.ilcb_detail2.MaximumSize = new Size(5000, 5000);
			this.ilcb_detail2.MinimumSize = new Size(51, 33);
			this.ilcb_detail2.Name = StringResources.Lookup(11884);
			this.ilcb_detail2.SelectedIndex = 0;
			this.ilcb_detail2.SelectedItem = resources.GetObject(StringResources.Lookup(11901));
			this.ilcb_detail2.Size = new Size(51, 33);
			this.ilcb_detail2.TabIndex = 4;
			this.ilcb_detail2.ToolTipText = "";
			//
			// imageList_detail2
			//
			this.imageList_detail2.ImageStream = ((ImageListStreamer)(resources.GetObject(StringResources.Lookup(11841))));
			this.imageList_detail2.TransparentColor = Color.Transparent;
			this.imageList_detail2.Images.SetKeyName(0, StringResources.Lookup(12207));
			this.imageList_detail2.Images.SetKeyName(1, StringResources.Lookup(12161));
			//
			// ilcb_detail4
			//
			this.structuresExtender.SetAttributeName(this.ilcb_detail4, StringResources.Lookup(12283));
			this.structuresExtender.SetAttributeTypeName(this.ilcb_detail4, StringResources.Lookup(10367));
			this.ilcb_detail4.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.ilcb_detail4.BackColor = Color.Transparent;
			this.ilcb_detail4.BackgroundImageLayout = ImageLayout.None;
			this.structuresExtender.SetBindPropertyName(this.ilcb_detail4, StringResources.Lookup(10359));
			this.ilcb_detail4.DefaultValue = "";
			this.ilcb_detail4.HoverColor = Color.DodgerBlue;
			this.ilcb_detail4.ImageList = this.imageList_detail4;
			this.ilcb_detail4.Location = new Point(231, 254);
			this.ilcb_detail4.MaximumSize = new Size(5000, 5000);
			this.ilcb_detail4.MinimumSize = new Size(59, 38);
			this.ilcb_detail4.Name = StringResources.Lookup(12283);
			this.ilcb_detail4.SelectedIndex = 0;
			this.ilcb_detail4.SelectedItem = resources.GetObject(StringResources.Lookup(12232));
			this.ilcb_detail4.Size = new Size(59, 38);
			this.ilcb_detail4.TabIndex = 6;
			this.ilcb_detail4.ToolTipText = "";
			//
			// imageList_detail4
			//
			this.imageList_detail4.ImageStream = ((ImageListStreamer)(resources.GetObject(StringResources.Lookup(12076))));
			this.imageList_detail4.TransparentColor = Color.Empty;
			this.imageList_detail4.Images.SetKeyName(0, StringResources.Lookup(12090));
			this.imageList_detail4.Images.SetKeyName(1, StringResources.Lookup(12140));
			//
			// ilcb_detail3
			//
			this.structuresExtender.SetAttributeName(this.ilcb_detail3, StringResources.Lookup(12102));
			this.structuresExtender.SetAttributeTypeName(this.ilcb_detail3, StringResources.Lookup(10367));
			this.ilcb_detail3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.ilcb_detail3.BackColor = Color.Transparent;
			this.ilcb_detail3.BackgroundImageLayout = ImageLayout.None;
			this.structuresExtender.SetBindPropertyName(this.ilcb_detail3, StringResources.Lookup(10359));
			this.ilcb_detail3.DefaultValue = "";
			this.ilcb_detail3.HoverColor = Color.DodgerBlue;
			this.ilcb_detail3.ImageList = this.imageList_detail3;
			this.ilcb_detail3.Location = new Point(98, 229);
			this.ilcb_detail3.MaximumSize = new Size(5000, 5000);
			this.ilcb_detail3.MinimumSize = new Size(54, 32);
			this.ilcb_detail3.Name = StringResources.Lookup(12102);
			this.ilcb_detail3.SelectedIndex = 0;
			this.ilcb_detail3.SelectedItem = resources.GetObject(StringResources.Lookup(12119));
			this.ilcb_detail3.Size = new Size(54, 32);
			this.ilcb_detail3.TabIndex = 5;
			this.ilcb_detail3.ToolTipText = "";
			//
			// imageList_detail3
			//
			this.imageList_detail3.ImageStream = ((ImageListStreamer)(resources.GetObject(StringResources.Lookup(8379))));
			this.imageList_detail3.TransparentColor = Color.Empty;
			this.imageList_detail3.Images.SetKeyName(0, StringResources.Lookup(8321));
			this.imageList_detail3.Images.SetKeyName(1, StringResources.Lookup(8443));
			//
			// ilcb_detail1
			//
			this.structuresExtender.SetAttributeName(this.ilcb_detail1, StringResources.Lookup(8237));
			this.structuresExtender.SetAttributeTypeName(this.ilcb_detail1, StringResources.Lookup(10367));
			this.ilcb_detail1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.ilcb_detail1.BackColor = Color.Transparent;
			this.ilcb_detail1.BackgroundImageLayout = ImageLayout.None;
			this.structuresExtender.SetBindPropertyName(this.ilcb_detail1, StringResources.Lookup(10359));
			this.ilcb_detail1.DefaultValue = "";
			this.ilcb_detail1.HoverColor = Color.DodgerBlue;
			this.ilcb_detail1.ImageList = this.imageList_detail1;
			this.ilcb_detail1.Location = new Point(98, 75);
			this.ilcb_detail1.MaximumSize = new Size(5000, 5000);
			this.ilcb_detail1.MinimumSize = new Size(55, 33);
			this.ilcb_detail1.Name = StringResources.Lookup(8237);
			this.ilcb_detail1.SelectedIndex = 0;
			this.ilcb_detail1.SelectedItem = resources.GetObject(StringResources.Lookup(8226));
			this.ilcb_detail1.Size = new Size(55, 33);
			this.ilcb_detail1.TabIndex = 3;
			this.ilcb_detail1.ToolTipText = "";
			//
			// imageList_detail1
			//
			this.imageList_detail1.ImageStream = ((ImageListStreamer)(resources.GetObject(StringResources.Lookup(8198))));
			this.imageList_detail1.TransparentColor = Color.Transparent;
			this.imageList_detail1.Images.SetKeyName(0, StringResources.Lookup(8300));
			this.imageList_detail1.Images.SetKeyName(1, StringResources.Lookup(8262));
			//
			// pb_detail1
			//
			this.pb_detail1.Image = ((Image)(resources.GetObject(StringResources.Lookup(8632))));
			this.pb_detail1.Location = new Point(94, 66);
			this.pb_detail1.Name = StringResources.Lookup(8586);
			this.pb_detail1.Size = new Size(192, 225);
			this.pb_detail1.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pb_detail1.TabIndex = 25;
			this.pb_detail1.TabStop = false;
			//
			// tabPagePlate
			//
			this.tabPagePlate.Controls.Add(this.ck_profile2);
			this.tabPagePlate.Controls.Add(this.txt_profile2);
			this.tabPagePlate.Controls.Add(this.lbl_profile2);
			this.tabPagePlate.Controls.Add(this.ck_side2);
			this.tabPagePlate.Controls.Add(this.cb_side2);
			this.tabPagePlate.Controls.Add(this.lbl_side2);
			this.tabPagePlate.Controls.Add(this.ck_side1);
			this.tabPagePlate.Controls.Add(this.cb_side1);
			this.tabPagePlate.Controls.Add(this.lbl_side1);
			this.tabPagePlate.Controls.Add(this.ck_offset2);
			this.tabPagePlate.Controls.Add(this.txt_offset2);
			this.tabPagePlate.Controls.Add(this.ck_offset1);
			this.tabPagePlate.Controls.Add(this.txt_offset1);
			this.tabPagePlate.Controls.Add(this.lbl_offset1);
			this.tabPagePlate.Controls.Add(this.lbl_offset2);
			this.tabPagePlate.Controls.Add(this.lbl_offsets);
			this.tabPagePlate.Controls.Add(this.lbl_column7);
			this.tabPagePlate.Controls.Add(this.lbl_column6);
			this.tabPagePlate.Controls.Add(this.lbl_column5);
			this.tabPagePlate.Controls.Add(this.lbl_column4);
			this.tabPagePlate.Controls.Add(this.ck_frontunique);
			this.tabPagePlate.Controls.Add(this.cb_frontunique);
			this.tabPagePlate.Controls.Add(this.lbl_frontunique);
			this.tabPagePlate.Controls.Add(this.ck_fronttype);
			this.tabPagePlate.Controls.Add(this.txt_fronttype);
			this.tabPagePlate.Controls.Add(this.ck_frontdirection);
			this.tabPagePlate.Controls.Add(this.cb_frontdirection);
			this.tabPagePlate.Controls.Add(this.lbl_frontdirection);
			this.tabPagePlate.Controls.Add(this.ck_text3);
			this.tabPagePlate.Controls.Add(this.txt_text3);
			this.tabPagePlate.Controls.Add(this.ck_text2);
			this.tabPagePlate.Controls.Add(this.txt_text2);
			this.tabPagePlate.Controls.Add(this.ck_text1);
			this.tabPagePlate.Controls.Add(this.txt_text1);
			this.tabPagePlate.Controls.Add(this.btn_material);
			this.tabPagePlate.Controls.Add(this.lbl_columnMaterial);
			this.tabPagePlate.Controls.Add(this.ck_material);
			this.tabPagePlate.Controls.Add(this.txt_material);
			this.tabPagePlate.Controls.Add(this.ck_value4);
			this.tabPagePlate.Controls.Add(this.txt_value4);
			this.tabPagePlate.Controls.Add(this.ck_value3);
			this.tabPagePlate.Controls.Add(this.txt_value3);
			this.tabPagePlate.Controls.Add(this.ck_value2);
			this.tabPagePlate.Controls.Add(this.txt_value2);
			this.tabPagePlate.Controls.Add(this.ck_value1);
			this.tabPagePlate.Controls.Add(this.txt_value1);
			this.tabPagePlate.Controls.Add(this.lbl_column2);
			this.tabPagePlate.Controls.Add(this.lbl_column1);
			this.tabPagePlate.Controls.Add(this.lbl_column3);
			this.tabPagePlate.Controls.Add(this.btn_profile);
			this.tabPagePlate.Controls.Add(this.ck_profile);
			this.tabPagePlate.Controls.Add(this.txt_profile);
			this.tabPagePlate.Controls.Add(this.lbl_profile);
			this.tabPagePlate.Location = new Point(4, 22);
			this.tabPagePlate.Name = StringResources.Lookup(8606);
			this.tabPagePlate.Size = new Size(856, 593);
			this.tabPagePlate.TabIndex = 4;
			this.tabPagePlate.Text = StringResources.Lookup(8684);
			this.tabPagePlate.UseVisualStyleBackColor = true;
			//
			// ck_side2
			//
			this.structuresExtender.SetAttributeName(this.ck_side2, StringResources.Lookup(8672));
			this.ck_side2.AutoSize = true;
			this.ck_side2.Checked = true;
			this.ck_side2.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_side2, true);
			this.ck_side2.Location = new Point(512, 186);
			this.ck_side2.Name = StringResources.Lookup(8698);
			this.ck_side2.Size = new Size(15, 14);
			this.ck_side2.TabIndex = 29;
			this.ck_side2.UseVisualStyleBackColor = true;
			//
			// cb_side2
			//
			this.structuresExtender.SetAttributeName(this.cb_side2, StringResources.Lookup(8672));
			this.structuresExtender.SetAttributeTypeName(this.cb_side2, StringResources.Lookup(10367));
			this.structuresExtender.SetBindPropertyName(this.cb_side2, StringResources.Lookup(10359));
			this.cb_side2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cb_side2.FormattingEnabled = true;
			this.cb_side2.Items.AddRange(new object[] { StringResources.Lookup(8644), StringResources.Lookup(8671) });
			this.cb_side2.Location = new Point(532, 183);
			this.cb_side2.Name = StringResources.Lookup(8672);
			this.cb_side2.Size = new Size(95, 21);
			this.cb_side2.TabIndex = 30;
			//
			// lbl_side2
			//
			this.lbl_side2.AutoSize = true;
			this.lbl_side2.Location = new Point(340, 186);
			this.lbl_side2.Name = StringResources.Lookup(8663);
			this.lbl_side2.Size = new Size(74, 13);
			this.lbl_side2.TabIndex = 59;
			this.lbl_side2.Text = StringResources.Lookup(8495);
			//
			// ck_side1
			//
			this.structuresExtender.SetAttributeName(this.ck_side1, StringResources.Lookup(8511));
			this.ck_side1.AutoSize = true;
			this.ck_side1.Checked = true;
			this.ck_side1.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_side1, true);
			this.ck_side1.Location = new Point(181, 186);
			this.ck_side1.Name = StringResources.Lookup(8496);
			this.ck_side1.Size = new Size(15, 14);
			this.ck_side1.TabIndex = 27;
			this.ck_side1.UseVisualStyleBackColor = true;
			//
			// cb_side1
			//
			this.structuresExtender.SetAttributeName(this.cb_side1, StringResources.Lookup(8511));
			this.structuresExtender.SetAttributeTypeName(this.cb_side1, StringResources.Lookup(10367));
			this.structuresExtender.SetBindPropertyName(this.cb_side1, StringResources.Lookup(10359));
			this.cb_side1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cb_side1.FormattingEnabled = true;
			this.cb_side1.Items.AddRange(new object[] { StringResources.Lookup(8644), StringResources.Lookup(8671) });
			this.cb_side1.Location = new Point(201, 183);
			this.cb_side1.Name = StringResources.Lookup(8511);
			this.cb_side1.Size = new Size(95, 21);
			this.cb_side1.TabIndex = 28;
			//
			// lbl_side1
			//
			this.lbl_side1.AutoSize = true;
			this.lbl_side1.Location = new Point(9, 186);
			this.lbl_side1.Name = StringResources.Lookup(8477);
			this.lbl_side1.Size = new Size(129, 13);
			this.lbl_side1.TabIndex = 56;
			this.lbl_side1.Text = StringResources.Lookup(8474);
			//
			// ck_offset2
			//
			this.structuresExtender.SetAttributeName(this.ck_offset2, StringResources.Lookup(8572));
			this.ck_offset2.AutoSize = true;
			this.ck_offset2.Checked = true;
			this.ck_offset2.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_offset2, true);
			this.ck_offset2.Location = new Point(256, 261);
			this.ck_offset2.Name = StringResources.Lookup(8563);
			this.ck_offset2.Size = new Size(15, 14);
			this.ck_offset2.TabIndex = 33;
			this.ck_offset2.UseVisualStyleBackColor = true;
			//
			// txt_offset2
			//
			this.structuresExtender.SetAttributeName(this.txt_offset2, StringResources.Lookup(8572));
			this.structuresExtender.SetAttributeTypeName(this.txt_offset2, StringResources.Lookup(10717));
			this.structuresExtender.SetBindPropertyName(this.txt_offset2, StringResources.Lookup(10714));
			this.txt_offset2.Location = new Point(276, 258);
			this.txt_offset2.Name = StringResources.Lookup(8572);
			this.txt_offset2.Size = new Size(66, 20);
			this.txt_offset2.TabIndex = 34;
			//
			// ck_offset1
			//
			this.structuresExtender.SetAttributeName(this.ck_offset1, StringResources.Lookup(8542));
			this.ck_offset1.AutoSize = true;
			this.ck_offset1.Checked = true;
			this.ck_offset1.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_offset1, true);
			this.ck_offset1.Location = new Point(256, 235);
			this.ck_offset1.Name = StringResources.Lookup(8877);
			this.ck_offset1.Size = new Size(15, 14);
			this.ck_offset1.TabIndex = 31;
			this.ck_offset1.UseVisualStyleBackColor = true;
			//
			// txt_offset1
			//
			this.structuresExtender.SetAttributeName(this.txt_offset1, StringResources.Lookup(8542));
			this.structuresExtender.SetAttributeTypeName(this.txt_offset1, StringResources.Lookup(10717));
			this.structuresExtender.SetBindPropertyName(this.txt_offset1, StringResources.Lookup(10714));
			this.txt_offset1.Location = new Point(276, 232);
			this.txt_offset1.Name = StringResources.Lookup(8542);
			this.txt_offset1.Size = new Size(66, 20);
			this.txt_offset1.TabIndex = 32;
			//
			// lbl_offset1
			//
			this.lbl_offset1.AutoSize = true;
			this.lbl_offset1.Location = new Point(224, 234);
			this.lbl_offset1.Name = StringResources.Lookup(8888);
			this.lbl_offset1.Size = new Size(19, 13);
			this.lbl_offset1.TabIndex = 49;
			this.lbl_offset1.Text = StringResources.Lookup(8881);
			//
			// lbl_offset2
			//
			this.lbl_offset2.AutoSize = true;
			this.lbl_offset2.Location = new Point(224, 260);
			this.lbl_offset2.Name = StringResources.Lookup(8882);
			this.lbl_offset2.Size = new Size(19, 13);
			this.lbl_offset2.TabIndex = 48;
			this.lbl_offset2.Text = StringResources.Lookup(8843);
			//
			// lbl_offsets
			//
			this.lbl_offsets.AutoSize = true;
			this.lbl_offsets.Location = new Point(9, 235);
			this.lbl_offsets.Name = StringResources.Lookup(8836);
			this.lbl_offsets.Size = new Size(186, 13);
			this.lbl_offsets.TabIndex = 47;
			this.lbl_offsets.Text = StringResources.Lookup(8861);
			//
			// lbl_column7
			//
			this.lbl_column7.AutoSize = true;
			this.lbl_column7.Location = new Point(776, 20);
			this.lbl_column7.Name = StringResources.Lookup(8958);
			this.lbl_column7.Size = new Size(73, 13);
			this.lbl_column7.TabIndex = 43;
			this.lbl_column7.Text = StringResources.Lookup(8909);
			//
			// lbl_column6
			//
			this.lbl_column6.AutoSize = true;
			this.lbl_column6.Location = new Point(689, 20);
			this.lbl_column6.Name = StringResources.Lookup(8896);
			this.lbl_column6.Size = new Size(54, 13);
			this.lbl_column6.TabIndex = 42;
			this.lbl_column6.Text = StringResources.Lookup(8917);
			//
			// lbl_column5
			//
			this.lbl_column5.AutoSize = true;
			this.lbl_column5.Location = new Point(592, 20);
			this.lbl_column5.Name = StringResources.Lookup(8750);
			this.lbl_column5.Size = new Size(57, 13);
			this.lbl_column5.TabIndex = 41;
			this.lbl_column5.Text = StringResources.Lookup(8736);
			//
			// lbl_column4
			//
			this.lbl_column4.AutoSize = true;
			this.lbl_column4.Location = new Point(463, 20);
			this.lbl_column4.Name = StringResources.Lookup(8762);
			this.lbl_column4.Size = new Size(66, 13);
			this.lbl_column4.TabIndex = 40;
			this.lbl_column4.Text = StringResources.Lookup(8712);
			//
			// ck_frontunique
			//
			this.structuresExtender.SetAttributeName(this.ck_frontunique, StringResources.Lookup(8734));
			this.ck_frontunique.AutoSize = true;
			this.ck_frontunique.Checked = true;
			this.ck_frontunique.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_frontunique, true);
			this.ck_frontunique.Location = new Point(110, 331);
			this.ck_frontunique.Name = StringResources.Lookup(8813);
			this.ck_frontunique.Size = new Size(15, 14);
			this.ck_frontunique.TabIndex = 35;
			this.ck_frontunique.UseVisualStyleBackColor = true;
			//
			// cb_frontunique
			//
			this.structuresExtender.SetAttributeName(this.cb_frontunique, StringResources.Lookup(8734));
			this.structuresExtender.SetAttributeTypeName(this.cb_frontunique, StringResources.Lookup(10367));
			this.structuresExtender.SetBindPropertyName(this.cb_frontunique, StringResources.Lookup(10359));
			this.cb_frontunique.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cb_frontunique.FormattingEnabled = true;
			this.cb_frontunique.Items.AddRange(new object[] { StringResources.Lookup(8684), StringResources.Lookup(8824), StringResources.Lookup(8768), StringResources.Lookup(9127), StringResources.Lookup(9144) });
			this.cb_frontunique.Location = new Point(130, 328);
			this.cb_frontunique.Name = StringResources.Lookup(8734);
			this.cb_frontunique.Size = new Size(153, 21);
			this.cb_frontunique.TabIndex = 36;
			this.cb_frontunique.SelectedIndexChanged += new EventHandler(this.frontunique_Change);
			//
			// lbl_frontunique
			//
			this.lbl_frontunique.AutoSize = true;
			this.lbl_frontunique.Location = new Point(9, 328);
			this.lbl_frontunique.Name = StringResources.Lookup(9094);
			this.lbl_frontunique.Size = new Size(60, 13);
			this.lbl_frontunique.TabIndex = 37;
			this.lbl_frontunique.Text = StringResources.Lookup(9114);
			//
			// ck_fronttype
			//
			this.structuresExtender.SetAttributeName(this.ck_fronttype, StringResources.Lookup(9198));
			this.ck_fronttype.AutoSize = true;
			this.ck_fronttype.Checked = true;
			this.ck_fronttype.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_fronttype, true);
			this.ck_fronttype.Location = new Point(655, 122);
			this.ck_fronttype.Name = StringResources.Lookup(9213);
			this.ck_fronttype.Size = new Size(15, 14);
			this.ck_fronttype.TabIndex = 25;
			this.ck_fronttype.UseVisualStyleBackColor = true;
			//
			// txt_fronttype
			//
			this.structuresExtender.SetAttributeName(this.txt_fronttype, StringResources.Lookup(9198));
			this.structuresExtender.SetAttributeTypeName(this.txt_fronttype, StringResources.Lookup(10717));
			this.structuresExtender.SetBindPropertyName(this.txt_fronttype, StringResources.Lookup(10714));
			this.txt_fronttype.Location = new Point(675, 119);
			this.txt_fronttype.Name = StringResources.Lookup(9198);
			this.txt_fronttype.Size = new Size(68, 20);
			this.txt_fronttype.TabIndex = 26;
			//
			// ck_frontdirection
			//
			this.structuresExtender.SetAttributeName(this.ck_frontdirection, StringResources.Lookup(9160));
			this.ck_frontdirection.AutoSize = true;
			this.ck_frontdirection.Checked = true;
			this.ck_frontdirection.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_frontdirection, true);
			this.ck_frontdirection.Location = new Point(464, 122);
			this.ck_frontdirection.Name = StringResources.Lookup(9152);
			this.ck_frontdirection.Size = new Size(15, 14);
			this.ck_frontdirection.TabIndex = 23;
			this.ck_frontdirection.UseVisualStyleBackColor = true;
			//
			// cb_frontdirection
			//
			this.structuresExtender.SetAttributeName(this.cb_frontdirection, StringResources.Lookup(9160));
			this.structuresExtender.SetAttributeTypeName(this.cb_frontdirection, StringResources.Lookup(10367));
			this.structuresExtender.SetBindPropertyName(this.cb_frontdirection, StringResources.Lookup(10359));
			this.cb_frontdirection.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cb_frontdirection.FormattingEnabled = true;
			this.cb_frontdirection.Items.AddRange(new object[] { StringResources.Lookup(9168), StringResources.Lookup(8996), StringResources.Lookup(9017) });
			this.cb_frontdirection.Location = new Point(485, 119);
			this.cb_frontdirection.Name = StringResources.Lookup(9160);
			this.cb_frontdirection.Size = new Size(153, 21);
			this.cb_frontdirection.TabIndex = 24;
			//
			// lbl_frontdirection
			//
			this.lbl_frontdirection.AutoSize = true;
			this.lbl_frontdirection.Location = new Point(340, 122);
			this.lbl_frontdirection.Name = StringResources.Lookup(8973);
			this.lbl_frontdirection.Size = new Size(114, 13);
			this.lbl_frontdirection.TabIndex = 29;
			this.lbl_frontdirection.Text = StringResources.Lookup(8987);
			//
			// ck_text3
			//
			this.structuresExtender.SetAttributeName(this.ck_text3, StringResources.Lookup(9056));
			this.ck_text3.AutoSize = true;
			this.ck_text3.Checked = true;
			this.ck_text3.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_text3, true);
			this.ck_text3.Location = new Point(759, 52);
			this.ck_text3.Name = StringResources.Lookup(9082);
			this.ck_text3.Size = new Size(15, 14);
			this.ck_text3.TabIndex = 19;
			this.ck_text3.UseVisualStyleBackColor = true;
			//
			// txt_text3
			//
			this.structuresExtender.SetAttributeName(this.txt_text3, StringResources.Lookup(9056));
			this.structuresExtender.SetAttributeTypeName(this.txt_text3, StringResources.Lookup(9028));
			this.structuresExtender.SetBindPropertyName(this.txt_text3, StringResources.Lookup(10714));
			this.txt_text3.Location = new Point(779, 49);
			this.txt_text3.Name = StringResources.Lookup(9056);
			this.txt_text3.Size = new Size(68, 20);
			this.txt_text3.TabIndex = 20;
			//
			// ck_text2
			//
			this.structuresExtender.SetAttributeName(this.ck_text2, StringResources.Lookup(9053));
			this.ck_text2.AutoSize = true;
			this.ck_text2.Checked = true;
			this.ck_text2.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_text2, true);
			this.ck_text2.Location = new Point(672, 52);
			this.ck_text2.Name = StringResources.Lookup(9045);
			this.ck_text2.Size = new Size(15, 14);
			this.ck_text2.TabIndex = 17;
			this.ck_text2.UseVisualStyleBackColor = true;
			//
			// txt_text2
			//
			this.structuresExtender.SetAttributeName(this.txt_text2, StringResources.Lookup(9053));
			this.structuresExtender.SetAttributeTypeName(this.txt_text2, StringResources.Lookup(9028));
			this.structuresExtender.SetBindPropertyName(this.txt_text2, StringResources.Lookup(10714));
			this.txt_text2.Location = new Point(692, 49);
			this.txt_text2.Name = StringResources.Lookup(9053);
			this.txt_text2.Size = new Size(57, 20);
			this.txt_text2.TabIndex = 18;
			//
			// ck_text1
			//
			this.structuresExtender.SetAttributeName(this.ck_text1, StringResources.Lookup(9381));
			this.ck_text1.AutoSize = true;
			this.ck_text1.Checked = true;
			this.ck_text1.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_text1, true);
			this.ck_text1.Location = new Point(575, 52);
			this.ck_text1.Name = StringResources.Lookup(9378);
			this.ck_text1.Size = new Size(15, 14);
			this.ck_text1.TabIndex = 15;
			this.ck_text1.UseVisualStyleBackColor = true;
			//
			// txt_text1
			//
			this.structuresExtender.SetAttributeName(this.txt_text1, StringResources.Lookup(9381));
			this.structuresExtender.SetAttributeTypeName(this.txt_text1, StringResources.Lookup(9028));
			this.structuresExtender.SetBindPropertyName(this.txt_text1, StringResources.Lookup(10714));
			this.txt_text1.Location = new Point(595, 49);
			this.txt_text1.Name = StringResources.Lookup(9381);
			this.txt_text1.Size = new Size(68, 20);
			this.txt_text1.TabIndex = 16;
			//
			// btn_material
			//
			this.btn_material.Location = new Point(540, 48);
			this.btn_material.Name = StringResources.Lookup(9395);
			this.btn_material.Size = new Size(27, 20);
			this.btn_material.TabIndex = 14;
			this.btn_material.Text = StringResources.Lookup(9346);
			this.btn_material.UseVisualStyleBackColor = true;
			this.btn_material.Click += new EventHandler(this.Load_GussetMaterial);
			//
			// lbl_columnMaterial
			//
			this.lbl_columnMaterial.AutoSize = true;
			this.lbl_columnMaterial.Location = new Point(339, 20);
			this.lbl_columnMaterial.Name = StringResources.Lookup(9374);
			this.lbl_columnMaterial.Size = new Size(67, 13);
			this.lbl_columnMaterial.TabIndex = 21;
			this.lbl_columnMaterial.Text = StringResources.Lookup(9363);
			//
			// ck_material
			//
			this.structuresExtender.SetAttributeName(this.ck_material, StringResources.Lookup(9447));
			this.ck_material.AutoSize = true;
			this.ck_material.Checked = true;
			this.ck_material.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_material, true);
			this.ck_material.Location = new Point(446, 52);
			this.ck_material.Name = StringResources.Lookup(9464);
			this.ck_material.Size = new Size(15, 14);
			this.ck_material.TabIndex = 12;
			this.ck_material.UseVisualStyleBackColor = true;
			//
			// txt_material
			//
			this.structuresExtender.SetAttributeName(this.txt_material, StringResources.Lookup(9447));
			this.structuresExtender.SetAttributeTypeName(this.txt_material, StringResources.Lookup(9028));
			this.structuresExtender.SetBindPropertyName(this.txt_material, StringResources.Lookup(10714));
			this.txt_material.Location = new Point(466, 49);
			this.txt_material.Name = StringResources.Lookup(9447);
			this.txt_material.Size = new Size(68, 20);
			this.txt_material.TabIndex = 13;
			//
			// ck_value4
			//
			this.structuresExtender.SetAttributeName(this.ck_value4, StringResources.Lookup(9413));
			this.ck_value4.AutoSize = true;
			this.ck_value4.Checked = true;
			this.ck_value4.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_value4, true);
			this.ck_value4.Location = new Point(378, 78);
			this.ck_value4.Name = StringResources.Lookup(9434);
			this.ck_value4.Size = new Size(15, 14);
			this.ck_value4.TabIndex = 10;
			this.ck_value4.UseVisualStyleBackColor = true;
			//
			// txt_value4
			//
			this.structuresExtender.SetAttributeName(this.txt_value4, StringResources.Lookup(9413));
			this.structuresExtender.SetAttributeTypeName(this.txt_value4, StringResources.Lookup(10367));
			this.structuresExtender.SetBindPropertyName(this.txt_value4, StringResources.Lookup(10714));
			this.txt_value4.Location = new Point(398, 75);
			this.txt_value4.Name = StringResources.Lookup(9413);
			this.txt_value4.Size = new Size(34, 20);
			this.txt_value4.TabIndex = 11;
			//
			// ck_value3
			//
			this.structuresExtender.SetAttributeName(this.ck_value3, StringResources.Lookup(9251));
			this.ck_value3.AutoSize = true;
			this.ck_value3.Checked = true;
			this.ck_value3.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_value3, true);
			this.ck_value3.Location = new Point(313, 78);
			this.ck_value3.Name = StringResources.Lookup(9269);
			this.ck_value3.Size = new Size(15, 14);
			this.ck_value3.TabIndex = 8;
			this.ck_value3.UseVisualStyleBackColor = true;
			//
			// txt_value3
			//
			this.structuresExtender.SetAttributeName(this.txt_value3, StringResources.Lookup(9251));
			this.structuresExtender.SetAttributeTypeName(this.txt_value3, StringResources.Lookup(9028));
			this.structuresExtender.SetBindPropertyName(this.txt_value3, StringResources.Lookup(10714));
			this.txt_value3.Location = new Point(333, 75);
			this.txt_value3.Name = StringResources.Lookup(9251);
			this.txt_value3.Size = new Size(34, 20);
			this.txt_value3.TabIndex = 9;
			//
			// ck_value2
			//
			this.structuresExtender.SetAttributeName(this.ck_value2, StringResources.Lookup(9223));
			this.ck_value2.AutoSize = true;
			this.ck_value2.Checked = true;
			this.ck_value2.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_value2, true);
			this.ck_value2.Location = new Point(378, 52);
			this.ck_value2.Name = StringResources.Lookup(9236);
			this.ck_value2.Size = new Size(15, 14);
			this.ck_value2.TabIndex = 6;
			this.ck_value2.UseVisualStyleBackColor = true;
			//
			// txt_value2
			//
			this.structuresExtender.SetAttributeName(this.txt_value2, StringResources.Lookup(9223));
			this.structuresExtender.SetAttributeTypeName(this.txt_value2, StringResources.Lookup(10367));
			this.structuresExtender.SetBindPropertyName(this.txt_value2, StringResources.Lookup(10714));
			this.txt_value2.Location = new Point(398, 49);
			this.txt_value2.Name = StringResources.Lookup(9223);
			this.txt_value2.Size = new Size(34, 20);
			this.txt_value2.TabIndex = 7;
			//
			// ck_value1
			//
			this.structuresExtender.SetAttributeName(this.ck_value1, StringResources.Lookup(9341));
			this.ck_value1.AutoSize = true;
			this.ck_value1.Checked = true;
			this.ck_value1.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_value1, true);
			this.ck_value1.Location = new Point(313, 52);
			this.ck_value1.Name = StringResources.Lookup(9335);
			this.ck_value1.Size = new Size(15, 14);
			this.ck_value1.TabIndex = 4;
			this.ck_value1.UseVisualStyleBackColor = true;
			//
			// txt_value1
			//
			this.structuresExtender.SetAttributeName(this.txt_value1, StringResources.Lookup(9341));
			this.structuresExtender.SetAttributeTypeName(this.txt_value1, StringResources.Lookup(9028));
			this.structuresExtender.SetBindPropertyName(this.txt_value1, StringResources.Lookup(10714));
			this.txt_value1.Location = new Point(333, 49);
			this.txt_value1.Name = StringResources.Lookup(9341);
			this.txt_value1.Size = new Size(34, 20);
			this.txt_value1.TabIndex = 5;
			//
			// lbl_column2
			//
			this.lbl_column2.AutoSize = true;
			this.lbl_column2.Location = new Point(191, 20);
			this.lbl_column2.Name = StringResources.Lookup(9281);
			this.lbl_column2.Size = new Size(35, 13);
			this.lbl_column2.TabIndex = 10;
			this.lbl_column2.Text = StringResources.Lookup(9310);
			//
			// lbl_column1
			//
			this.lbl_column1.AutoSize = true;
			this.lbl_column1.Location = new Point(149, 20);
			this.lbl_column1.Name = StringResources.Lookup(9303);
			this.lbl_column1.Size = new Size(32, 13);
			this.lbl_column1.TabIndex = 9;
			this.lbl_column1.Text = StringResources.Lookup(9644);
			//
			// lbl_column3
			//
			this.lbl_column3.AutoSize = true;
			this.lbl_column3.Location = new Point(242, 20);
			this.lbl_column3.Name = StringResources.Lookup(9637);
			this.lbl_column3.Size = new Size(35, 13);
			this.lbl_column3.TabIndex = 8;
			this.lbl_column3.Text = StringResources.Lookup(9634);
			//
			// btn_profile
			//
			this.btn_profile.Location = new Point(278, 48);
			this.btn_profile.Name = StringResources.Lookup(9659);
			this.btn_profile.Size = new Size(27, 20);
			this.btn_profile.TabIndex = 3;
			this.btn_profile.Text = StringResources.Lookup(9346);
			this.btn_profile.UseVisualStyleBackColor = true;
			this.btn_profile.Click += new EventHandler(this.Load_ProfilUsed);
			//
			// ck_profile
			//
			this.structuresExtender.SetAttributeName(this.ck_profile, StringResources.Lookup(9611));
			this.ck_profile.AutoSize = true;
			this.ck_profile.Checked = true;
			this.ck_profile.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_profile, true);
			this.ck_profile.Location = new Point(128, 52);
			this.ck_profile.Name = StringResources.Lookup(9629);
			this.ck_profile.Size = new Size(15, 14);
			this.ck_profile.TabIndex = 1;
			this.ck_profile.UseVisualStyleBackColor = true;
			//
			// txt_profile
			//
			this.structuresExtender.SetAttributeName(this.txt_profile, StringResources.Lookup(9611));
			this.structuresExtender.SetAttributeTypeName(this.txt_profile, StringResources.Lookup(9028));
			this.structuresExtender.SetBindPropertyName(this.txt_profile, StringResources.Lookup(10714));
			this.txt_profile.Location = new Point(148, 49);
			this.txt_profile.Name = StringResources.Lookup(9611);
			this.txt_profile.Size = new Size(125, 20);
			this.txt_profile.TabIndex = 2;
			//
			// lbl_profile
			//
			this.lbl_profile.AutoSize = true;
			this.lbl_profile.Location = new Point(9, 52);
			this.lbl_profile.Name = StringResources.Lookup(9711);
			this.lbl_profile.Size = new Size(80, 13);
			this.lbl_profile.TabIndex = 0;
			this.lbl_profile.Text = StringResources.Lookup(9727);
			//
			// tabPageAttributes
			//
			this.tabPageAttributes.Controls.Add(this.ck_frontextra);
			this.tabPageAttributes.Controls.Add(this.txt_frontextra);
			this.tabPageAttributes.Controls.Add(this.ck_frontplate);
			this.tabPageAttributes.Controls.Add(this.cb_frontplate);
			this.tabPageAttributes.Controls.Add(this.lbl_frontplate);
			this.tabPageAttributes.Controls.Add(this.ck_option5);
			this.tabPageAttributes.Controls.Add(this.cb_option5);
			this.tabPageAttributes.Controls.Add(this.ck_attribute5);
			this.tabPageAttributes.Controls.Add(this.txt_attribute5);
			this.tabPageAttributes.Controls.Add(this.ck_name5);
			this.tabPageAttributes.Controls.Add(this.txt_name5);
			this.tabPageAttributes.Controls.Add(this.ck_option4);
			this.tabPageAttributes.Controls.Add(this.cb_option4);
			this.tabPageAttributes.Controls.Add(this.ck_attribute4);
			this.tabPageAttributes.Controls.Add(this.txt_attribute4);
			this.tabPageAttributes.Controls.Add(this.ck_name4);
			this.tabPageAttributes.Controls.Add(this.txt_name4);
			this.tabPageAttributes.Controls.Add(this.ck_option3);
			this.tabPageAttributes.Controls.Add(this.cb_option3);
			this.tabPageAttributes.Controls.Add(this.ck_attribute3);
			this.tabPageAttributes.Controls.Add(this.txt_attribute3);
			this.tabPageAttributes.Controls.Add(this.ck_name3);
			this.tabPageAttributes.Controls.Add(this.txt_name3);
			this.tabPageAttributes.Controls.Add(this.ck_option2);
			this.tabPageAttributes.Controls.Add(this.cb_option2);
			this.tabPageAttributes.Controls.Add(this.ck_attribute2);
			this.tabPageAttributes.Controls.Add(this.txt_attribute2);
			this.tabPageAttributes.Controls.Add(this.ck_name2);
			this.tabPageAttributes.Controls.Add(this.txt_name2);
			this.tabPageAttributes.Controls.Add(this.lbl_attributeColumn);
			this.tabPageAttributes.Controls.Add(this.lbl_optionColumn);
			this.tabPageAttributes.Controls.Add(this.ck_option1);
			this.tabPageAttributes.Controls.Add(this.cb_option1);
			this.tabPageAttributes.Controls.Add(this.ck_attribute1);
			this.tabPageAttributes.Controls.Add(this.txt_attribute1);
			this.tabPageAttributes.Controls.Add(this.ck_name1);
			this.tabPageAttributes.Controls.Add(this.txt_name1);
			this.tabPageAttributes.Controls.Add(this.lbl_nameColumn);
			this.tabPageAttributes.Location = new Point(4, 22);
			this.tabPageAttributes.Name = StringResources.Lookup(9679);
			this.tabPageAttributes.Padding = new Padding(3);
			this.tabPageAttributes.Size = new Size(856, 593);
			this.tabPageAttributes.TabIndex = 5;
			this.tabPageAttributes.Text = StringResources.Lookup(9664);
			this.tabPageAttributes.UseVisualStyleBackColor = true;
			//
			// ck_frontextra
			//
			this.structuresExtender.SetAttributeName(this.ck_frontextra, StringResources.Lookup(9691));
			this.ck_frontextra.AutoSize = true;
			this.ck_frontextra.Checked = true;
			this.ck_frontextra.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_frontextra, true);
			this.ck_frontextra.Location = new Point(26, 244);
			this.ck_frontextra.Name = StringResources.Lookup(9683);
			this.ck_frontextra.Size = new Size(15, 14);
			this.ck_frontextra.TabIndex = 31;
			this.ck_frontextra.UseVisualStyleBackColor = true;
			//
			// txt_frontextra
			//
			this.structuresExtender.SetAttributeName(this.txt_frontextra, StringResources.Lookup(9691));
			this.structuresExtender.SetAttributeTypeName(this.txt_frontextra, StringResources.Lookup(9028));
			this.structuresExtender.SetBindPropertyName(this.txt_frontextra, StringResources.Lookup(10714));
			this.txt_frontextra.Location = new Point(46, 241);
			this.txt_frontextra.Name = StringResources.Lookup(9691);
			this.txt_frontextra.Size = new Size(151, 20);
			this.txt_frontextra.TabIndex = 32;
			//
			// ck_frontplate
			//
			this.structuresExtender.SetAttributeName(this.ck_frontplate, StringResources.Lookup(9507));
			this.ck_frontplate.AutoSize = true;
			this.ck_frontplate.Checked = true;
			this.ck_frontplate.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_frontplate, true);
			this.ck_frontplate.Location = new Point(222, 244);
			this.ck_frontplate.Name = StringResources.Lookup(9526);
			this.ck_frontplate.Size = new Size(15, 14);
			this.ck_frontplate.TabIndex = 33;
			this.ck_frontplate.UseVisualStyleBackColor = true;
			//
			// cb_frontplate
			//
			this.structuresExtender.SetAttributeName(this.cb_frontplate, StringResources.Lookup(9507));
			this.structuresExtender.SetAttributeTypeName(this.cb_frontplate, StringResources.Lookup(10367));
			this.structuresExtender.SetBindPropertyName(this.cb_frontplate, StringResources.Lookup(10359));
			this.cb_frontplate.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cb_frontplate.FormattingEnabled = true;
			this.cb_frontplate.Items.AddRange(new object[] { StringResources.Lookup(8644), StringResources.Lookup(8671) });
			this.cb_frontplate.Location = new Point(242, 241);
			this.cb_frontplate.Name = StringResources.Lookup(9507);
			this.cb_frontplate.Size = new Size(121, 21);
			this.cb_frontplate.TabIndex = 34;
			this.cb_frontplate.SelectedIndexChanged += new EventHandler(this.frontplate_Change);
			//
			// lbl_frontplate
			//
			this.lbl_frontplate.AutoSize = true;
			this.lbl_frontplate.Location = new Point(425, 244);
			this.lbl_frontplate.Name = StringResources.Lookup(9501);
			this.lbl_frontplate.Size = new Size(79, 13);
			this.lbl_frontplate.TabIndex = 61;
			this.lbl_frontplate.Text = StringResources.Lookup(9492);
			//
			// ck_option5
			//
			this.structuresExtender.SetAttributeName(this.ck_option5, StringResources.Lookup(9573));
			this.ck_option5.AutoSize = true;
			this.ck_option5.Checked = true;
			this.ck_option5.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_option5, true);
			this.ck_option5.Location = new Point(222, 207);
			this.ck_option5.Name = StringResources.Lookup(9596);
			this.ck_option5.Size = new Size(15, 14);
			this.ck_option5.TabIndex = 27;
			this.ck_option5.UseVisualStyleBackColor = true;
			//
			// cb_option5
			//
			this.structuresExtender.SetAttributeName(this.cb_option5, StringResources.Lookup(9573));
			this.structuresExtender.SetAttributeTypeName(this.cb_option5, StringResources.Lookup(10367));
			this.structuresExtender.SetBindPropertyName(this.cb_option5, StringResources.Lookup(10359));
			this.cb_option5.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cb_option5.FormattingEnabled = true;
			this.cb_option5.Items.AddRange(new object[] { StringResources.Lookup(9551), StringResources.Lookup(9539), StringResources.Lookup(9558) });
			this.cb_option5.Location = new Point(242, 204);
			this.cb_option5.Name = StringResources.Lookup(9573);
			this.cb_option5.Size = new Size(121, 21);
			this.cb_option5.TabIndex = 28;
			//
			// ck_attribute5
			//
			this.structuresExtender.SetAttributeName(this.ck_attribute5, StringResources.Lookup(9898));
			this.ck_attribute5.AutoSize = true;
			this.ck_attribute5.Checked = true;
			this.ck_attribute5.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_attribute5, true);
			this.ck_attribute5.Location = new Point(408, 207);
			this.ck_attribute5.Name = StringResources.Lookup(9916);
			this.ck_attribute5.Size = new Size(15, 14);
			this.ck_attribute5.TabIndex = 29;
			this.ck_attribute5.UseVisualStyleBackColor = true;
			//
			// txt_attribute5
			//
			this.structuresExtender.SetAttributeName(this.txt_attribute5, StringResources.Lookup(9898));
			this.structuresExtender.SetAttributeTypeName(this.txt_attribute5, StringResources.Lookup(9028));
			this.structuresExtender.SetBindPropertyName(this.txt_attribute5, StringResources.Lookup(10714));
			this.txt_attribute5.Location = new Point(428, 204);
			this.txt_attribute5.Name = StringResources.Lookup(9898);
			this.txt_attribute5.Size = new Size(259, 20);
			this.txt_attribute5.TabIndex = 30;
			//
			// ck_name5
			//
			this.structuresExtender.SetAttributeName(this.ck_name5, StringResources.Lookup(9870));
			this.ck_name5.AutoSize = true;
			this.ck_name5.Checked = true;
			this.ck_name5.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_name5, true);
			this.ck_name5.Location = new Point(26, 207);
			this.ck_name5.Name = StringResources.Lookup(9857);
			this.ck_name5.Size = new Size(15, 14);
			this.ck_name5.TabIndex = 25;
			this.ck_name5.UseVisualStyleBackColor = true;
			//
			// txt_name5
			//
			this.structuresExtender.SetAttributeName(this.txt_name5, StringResources.Lookup(9870));
			this.structuresExtender.SetAttributeTypeName(this.txt_name5, StringResources.Lookup(9028));
			this.structuresExtender.SetBindPropertyName(this.txt_name5, StringResources.Lookup(10714));
			this.txt_name5.Location = new Point(46, 204);
			this.txt_name5.Name = StringResources.Lookup(9870);
			this.txt_name5.Size = new Size(151, 20);
			this.txt_name5.TabIndex = 26;
			//
			// ck_option4
			//
			this.structuresExtender.SetAttributeName(this.ck_option4, StringResources.Lookup(9872));
			this.ck_option4.AutoSize = true;
			this.ck_option4.Checked = true;
			this.ck_option4.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_option4, true);
			this.ck_option4.Location = new Point(222, 170);
			this.ck_option4.Name = StringResources.Lookup(9963);
			this.ck_option4.Size = new Size(15, 14);
			this.ck_option4.TabIndex = 21;
			this.ck_option4.UseVisualStyleBackColor = true;
			//
			// cb_option4
			//
			this.structuresExtender.SetAttributeName(this.cb_option4, StringResources.Lookup(9872));
			this.structuresExtender.SetAttributeTypeName(this.cb_option4, StringResources.Lookup(10367));
			this.structuresExtender.SetBindPropertyName(this.cb_option4, StringResources.Lookup(10359));
			this.cb_option4.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cb_option4.FormattingEnabled = true;
			this.cb_option4.Items.AddRange(new object[] { StringResources.Lookup(9551), StringResources.Lookup(9539), StringResources.Lookup(9558) });
			this.cb_option4.Location = new Point(242, 167);
			this.cb_option4.Name = StringResources.Lookup(9872);
			this.cb_option4.Size = new Size(121, 21);
			this.cb_option4.TabIndex = 22;
			//
			// ck_attribute4
			//
			this.structuresExtender.SetAttributeName(this.ck_attribute4, StringResources.Lookup(9978));
			this.ck_attribute4.AutoSize = true;
			this.ck_attribute4.Checked = true;
			this.ck_attribute4.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_attribute4, true);
			this.ck_attribute4.Location = new Point(408, 170);
			this.ck_attribute4.Name = StringResources.Lookup(9932);
			this.ck_attribute4.Size = new Size(15, 14);
			this.ck_attribute4.TabIndex = 23;
			this.ck_attribute4.UseVisualStyleBackColor = true;
			//
			// txt_attribute4
			//
			this.structuresExtender.SetAttributeName(this.txt_attribute4, StringResources.Lookup(9978));
			this.structuresExtender.SetAttributeTypeName(this.txt_attribute4, StringResources.Lookup(9028));
			this.structuresExtender.SetBindPropertyName(this.txt_attribute4, StringResources.Lookup(10714));
			this.txt_attribute4.Location = new Point(428, 167);
			this.txt_attribute4.Name = StringResources.Lookup(9978);
			this.txt_attribute4.Size = new Size(259, 20);
			this.txt_attribute4.TabIndex = 24;
			//
			// ck_name4
			//
			this.structuresExtender.SetAttributeName(this.ck_name4, StringResources.Lookup(9950));
			this.ck_name4.AutoSize = true;
			this.ck_name4.Checked = true;
			this.ck_name4.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_name4, true);
			this.ck_name4.Location = new Point(26, 170);
			this.ck_name4.Name = StringResources.Lookup(9937);
			this.ck_name4.Size = new Size(15, 14);
			this.ck_name4.TabIndex = 19;
			this.ck_name4.UseVisualStyleBackColor = true;
			//
			// txt_name4
			//
			this.structuresExtender.SetAttributeName(this.txt_name4, StringResources.Lookup(9950));
			this.structuresExtender.SetAttributeTypeName(this.txt_name4, StringResources.Lookup(9028));
			this.structuresExtender.SetBindPropertyName(this.txt_name4, StringResources.Lookup(10714));
			this.txt_name4.Location = new Point(46, 167);
			this.txt_name4.Name = StringResources.Lookup(9950);
			this.txt_name4.Size = new Size(151, 20);
			this.txt_name4.TabIndex = 20;
			//
			// ck_option3
			//
			this.structuresExtender.SetAttributeName(this.ck_option3, StringResources.Lookup(9760));
			this.ck_option3.AutoSize = true;
			this.ck_option3.Checked = true;
			this.ck_option3.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_option3, true);
			this.ck_option3.Location = new Point(222, 133);
			this.ck_option3.Name = StringResources.Lookup(9787);
			this.ck_option3.Size = new Size(15, 14);
			this.ck_option3.TabIndex = 15;
			this.ck_option3.UseVisualStyleBackColor = true;
			//
			// cb_option3
			//
			this.structuresExtender.SetAttributeName(this.cb_option3, StringResources.Lookup(9760));
			this.structuresExtender.SetAttributeTypeName(this.cb_option3, StringResources.Lookup(10367));
			this.structuresExtender.SetBindPropertyName(this.cb_option3, StringResources.Lookup(10359));
			this.cb_option3.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cb_option3.FormattingEnabled = true;
			this.cb_option3.Items.AddRange(new object[] { StringResources.Lookup(9551), StringResources.Lookup(9539), StringResources.Lookup(9558) });
			this.cb_option3.Location = new Point(242, 130);
			this.cb_option3.Name = StringResources.Lookup(9760);
			this.cb_option3.Size = new Size(121, 21);
			this.cb_option3.TabIndex = 16;
			//
			// ck_attribute3
			//
			this.structuresExtender.SetAttributeName(this.ck_attribute3, StringResources.Lookup(9738));
			this.ck_attribute3.AutoSize = true;
			this.ck_attribute3.Checked = true;
			this.ck_attribute3.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_attribute3, true);
			this.ck_attribute3.Location = new Point(408, 133);
			this.ck_attribute3.Name = StringResources.Lookup(9756);
			this.ck_attribute3.Size = new Size(15, 14);
			this.ck_attribute3.TabIndex = 17;
			this.ck_attribute3.UseVisualStyleBackColor = true;
			//
			// txt_attribute3
			//
			this.structuresExtender.SetAttributeName(this.txt_attribute3, StringResources.Lookup(9738));
			this.structuresExtender.SetAttributeTypeName(this.txt_attribute3, StringResources.Lookup(9028));
			this.structuresExtender.SetBindPropertyName(this.txt_attribute3, StringResources.Lookup(10714));
			this.txt_attribute3.Location = new Point(428, 130);
			this.txt_attribute3.Name = StringResources.Lookup(9738);
			this.txt_attribute3.Size = new Size(259, 20);
			this.txt_attribute3.TabIndex = 18;
			//
			// ck_name3
			//
			this.structuresExtender.SetAttributeName(this.ck_name3, StringResources.Lookup(9838));
			this.ck_name3.AutoSize = true;
			this.ck_name3.Checked = true;
			this.ck_name3.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_name3, true);
			this.ck_name3.Location = new Point(26, 133);
			this.ck_name3.Name = StringResources.Lookup(9825);
			this.ck_name3.Size = new Size(15, 14);
			this.ck_name3.TabIndex = 13;
			this.ck_name3.UseVisualStyleBackColor = true;
			//
			// txt_name3
			//
			this.structuresExtender.SetAttributeName(this.txt_name3, StringResources.Lookup(9838));
			this.structuresExtender.SetAttributeTypeName(this.txt_name3, StringResources.Lookup(9028));
			this.structuresExtender.SetBindPropertyName(this.txt_name3, StringResources.Lookup(10714));
			this.txt_name3.Location = new Point(46, 130);
			this.txt_name3.Name = StringResources.Lookup(9838);
			this.txt_name3.Size = new Size(151, 20);
			this.txt_name3.TabIndex = 14;
			//
			// ck_option2
			//
			this.structuresExtender.SetAttributeName(this.ck_option2, StringResources.Lookup(9840));
			this.ck_option2.AutoSize = true;
			this.ck_option2.Checked = true;
			this.ck_option2.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_option2, true);
			this.ck_option2.Location = new Point(222, 96);
			this.ck_option2.Name = StringResources.Lookup(9803);
			this.ck_option2.Size = new Size(15, 14);
			this.ck_option2.TabIndex = 9;
			this.ck_option2.UseVisualStyleBackColor = true;
			//
			// cb_option2
			//
			this.structuresExtender.SetAttributeName(this.cb_option2, StringResources.Lookup(9840));
			this.structuresExtender.SetAttributeTypeName(this.cb_option2, StringResources.Lookup(10367));
			this.structuresExtender.SetBindPropertyName(this.cb_option2, StringResources.Lookup(10359));
			this.cb_option2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cb_option2.FormattingEnabled = true;
			this.cb_option2.Items.AddRange(new object[] { StringResources.Lookup(9551), StringResources.Lookup(9539), StringResources.Lookup(9558) });
			this.cb_option2.Location = new Point(242, 93);
			this.cb_option2.Name = StringResources.Lookup(9840);
			this.cb_option2.Size = new Size(121, 21);
			this.cb_option2.TabIndex = 10;
			//
			// ck_attribute2
			//
			this.structuresExtender.SetAttributeName(this.ck_attribute2, StringResources.Lookup(9818));
			this.ck_attribute2.AutoSize = true;
			this.ck_attribute2.Checked = true;
			this.ck_attribute2.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_attribute2, true);
			this.ck_attribute2.Location = new Point(408, 96);
			this.ck_attribute2.Name = StringResources.Lookup(10156);
			this.ck_attribute2.Size = new Size(15, 14);
			this.ck_attribute2.TabIndex = 11;
			this.ck_attribute2.UseVisualStyleBackColor = true;
			//
			// txt_attribute2
			//
			this.structuresExtender.SetAttributeName(this.txt_attribute2, StringResources.Lookup(9818));
			this.structuresExtender.SetAttributeTypeName(this.txt_attribute2, StringResources.Lookup(9028));
			this.structuresExtender.SetBindPropertyName(this.txt_attribute2, StringResources.Lookup(10714));
			this.txt_attribute2.Location = new Point(428, 93);
			this.txt_attribute2.Name = StringResources.Lookup(9818);
			this.txt_attribute2.Size = new Size(259, 20);
			this.txt_attribute2.TabIndex = 12;
			//
			// ck_name2
			//
			this.structuresExtender.SetAttributeName(this.ck_name2, StringResources.Lookup(10174));
			this.ck_name2.AutoSize = true;
			this.ck_name2.Checked = true;
			this.ck_name2.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_name2, true);
			this.ck_name2.Location = new Point(26, 96);
			this.ck_name2.Name = StringResources.Lookup(10161);
			this.ck_name2.Size = new Size(15, 14);
			this.ck_name2.TabIndex = 7;
			this.ck_name2.UseVisualStyleBackColor = true;
			//
			// txt_name2
			//
			this.structuresExtender.SetAttributeName(this.txt_name2, StringResources.Lookup(10174));
			this.structuresExtender.SetAttributeTypeName(this.txt_name2, StringResources.Lookup(9028));
			this.structuresExtender.SetBindPropertyName(this.txt_name2, StringResources.Lookup(10714));
			this.txt_name2.Location = new Point(46, 93);
			this.txt_name2.Name = StringResources.Lookup(10174);
			this.txt_name2.Size = new Size(151, 20);
			this.txt_name2.TabIndex = 8;
			//
			// lbl_attributeColumn
			//
			this.lbl_attributeColumn.AutoSize = true;
			this.lbl_attributeColumn.Location = new Point(425, 26);
			this.lbl_attributeColumn.Name = StringResources.Lookup(10112);
			this.lbl_attributeColumn.Size = new Size(56, 13);
			this.lbl_attributeColumn.TabIndex = 32;
			this.lbl_attributeColumn.Text = StringResources.Lookup(10137);
			//
			// lbl_optionColumn
			//
			this.lbl_optionColumn.AutoSize = true;
			this.lbl_optionColumn.Location = new Point(239, 26);
			this.lbl_optionColumn.Name = StringResources.Lookup(10130);
			this.lbl_optionColumn.Size = new Size(53, 13);
			this.lbl_optionColumn.TabIndex = 31;
			this.lbl_optionColumn.Text = StringResources.Lookup(10219);
			//
			// ck_option1
			//
			this.structuresExtender.SetAttributeName(this.ck_option1, StringResources.Lookup(10237));
			this.ck_option1.AutoSize = true;
			this.ck_option1.Checked = true;
			this.ck_option1.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_option1, true);
			this.ck_option1.Location = new Point(222, 59);
			this.ck_option1.Name = StringResources.Lookup(10228);
			this.ck_option1.Size = new Size(15, 14);
			this.ck_option1.TabIndex = 3;
			this.ck_option1.UseVisualStyleBackColor = true;
			//
			// cb_option1
			//
			this.structuresExtender.SetAttributeName(this.cb_option1, StringResources.Lookup(10237));
			this.structuresExtender.SetAttributeTypeName(this.cb_option1, StringResources.Lookup(10367));
			this.structuresExtender.SetBindPropertyName(this.cb_option1, StringResources.Lookup(10359));
			this.cb_option1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cb_option1.FormattingEnabled = true;
			this.cb_option1.Items.AddRange(new object[] { StringResources.Lookup(9551), StringResources.Lookup(9539), StringResources.Lookup(9558) });
			this.cb_option1.Location = new Point(242, 56);
			this.cb_option1.Name = StringResources.Lookup(10237);
			this.cb_option1.Size = new Size(121, 21);
			this.cb_option1.TabIndex = 4;
			//
			// ck_attribute1
			//
			this.structuresExtender.SetAttributeName(this.ck_attribute1, StringResources.Lookup(10183));
			this.ck_attribute1.AutoSize = true;
			this.ck_attribute1.Checked = true;
			this.ck_attribute1.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_attribute1, true);
			this.ck_attribute1.Location = new Point(408, 59);
			this.ck_attribute1.Name = StringResources.Lookup(10201);
			this.ck_attribute1.Size = new Size(15, 14);
			this.ck_attribute1.TabIndex = 5;
			this.ck_attribute1.UseVisualStyleBackColor = true;
			//
			// txt_attribute1
			//
			this.structuresExtender.SetAttributeName(this.txt_attribute1, StringResources.Lookup(10183));
			this.structuresExtender.SetAttributeTypeName(this.txt_attribute1, StringResources.Lookup(9028));
			this.structuresExtender.SetBindPropertyName(this.txt_attribute1, StringResources.Lookup(10714));
			this.txt_attribute1.Location = new Point(428, 56);
			this.txt_attribute1.Name = StringResources.Lookup(10183);
			this.txt_attribute1.Size = new Size(259, 20);
			this.txt_attribute1.TabIndex = 6;
			//
			// ck_name1
			//
			this.structuresExtender.SetAttributeName(this.ck_name1, StringResources.Lookup(10027));
			this.ck_name1.AutoSize = true;
			this.ck_name1.Checked = true;
			this.ck_name1.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_name1, true);
			this.ck_name1.Location = new Point(26, 59);
			this.ck_name1.Name = StringResources.Lookup(10018);
			this.ck_name1.Size = new Size(15, 14);
			this.ck_name1.TabIndex = 1;
			this.ck_name1.UseVisualStyleBackColor = true;
			//
			// txt_name1
			//
			this.structuresExtender.SetAttributeName(this.txt_name1, StringResources.Lookup(10027));
			this.structuresExtender.SetAttributeTypeName(this.txt_name1, StringResources.Lookup(9028));
			this.structuresExtender.SetBindPropertyName(this.txt_name1, StringResources.Lookup(10714));
			this.txt_name1.Location = new Point(46, 56);
			this.txt_name1.Name = StringResources.Lookup(10027);
			this.txt_name1.Size = new Size(151, 20);
			this.txt_name1.TabIndex = 2;
			//
			// lbl_nameColumn
			//
			this.lbl_nameColumn.AutoSize = true;
			this.lbl_nameColumn.Location = new Point(43, 26);
			this.lbl_nameColumn.Name = StringResources.Lookup(9997);
			this.lbl_nameColumn.Size = new Size(84, 13);
			this.lbl_nameColumn.TabIndex = 3;
			this.lbl_nameColumn.Text = StringResources.Lookup(9994);
			//
			// tabPageAbout
			//
			this.tabPageAbout.Controls.Add(this.m_VersionLabel);
			this.tabPageAbout.Controls.Add(this.lbl_versionCaption);
			this.tabPageAbout.Controls.Add(this.lbl_productCaption);
			this.tabPageAbout.Controls.Add(this.pb_logo);
			this.tabPageAbout.Location = new Point(4, 22);
			this.tabPageAbout.Name = StringResources.Lookup(10008);
			this.tabPageAbout.Padding = new Padding(3);
			this.tabPageAbout.Size = new Size(856, 593);
			this.tabPageAbout.TabIndex = 3;
			this.tabPageAbout.Text = StringResources.Lookup(10003);
			this.tabPageAbout.UseVisualStyleBackColor = true;
			//
			// m_VersionLabel
			//
			this.m_VersionLabel.AutoSize = true;
			this.m_VersionLabel.Location = new Point(188, 14);
			this.m_VersionLabel.Name = StringResources.Lookup(10084);
			this.m_VersionLabel.Size = new Size(0, 13);
			this.m_VersionLabel.TabIndex = 5;
			//
			// lbl_versionCaption
			//
			this.lbl_versionCaption.AutoSize = true;
			this.lbl_versionCaption.Location = new Point(93, 14);
			this.lbl_versionCaption.Name = StringResources.Lookup(10101);
			this.lbl_versionCaption.Size = new Size(61, 13);
			this.lbl_versionCaption.TabIndex = 4;
			this.lbl_versionCaption.Text = StringResources.Lookup(10061);
			//
			// lbl_productCaption
			//
			this.lbl_productCaption.AutoSize = true;
			this.lbl_productCaption.Location = new Point(35, 14);
			this.lbl_productCaption.Name = StringResources.Lookup(10054);
			this.lbl_productCaption.Size = new Size(52, 13);
			this.lbl_productCaption.TabIndex = 3;
			this.lbl_productCaption.Text = StringResources.Lookup(10079);
			//
			// pb_logo
			//
			this.pb_logo.Image = ((Image)(resources.GetObject(StringResources.Lookup(10065))));
			this.pb_logo.Location = new Point(15, 30);
			this.pb_logo.Name = StringResources.Lookup(14499);
			this.pb_logo.Size = new Size(155, 155);
			this.pb_logo.SizeMode = PictureBoxSizeMode.Zoom;
			this.pb_logo.TabIndex = 0;
			this.pb_logo.TabStop = false;
			//
			// saveLoad
			//
			this.saveLoad.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.saveLoad.Dock = DockStyle.Top;
			this.saveLoad.HelpFileType = SaveLoad.HelpFileTypeEnum.General;
			this.saveLoad.HelpKeyword = "";
			this.saveLoad.HelpUrl = "";
			this.saveLoad.Location = new Point(3, 3);
			this.saveLoad.Name = StringResources.Lookup(14519);
			this.saveLoad.SaveAsText = "";
			this.saveLoad.Size = new Size(864, 43);
			this.saveLoad.TabIndex = 0;
			this.saveLoad.UserDefinedHelpFilePath = null;
			//
			// ck_profile2
			//
			this.structuresExtender.SetAttributeName(this.ck_profile2, StringResources.Lookup(14473));
			this.ck_profile2.AutoSize = true;
			this.ck_profile2.Checked = true;
			this.ck_profile2.CheckState = CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.ck_profile2, true);
			this.ck_profile2.Location = new Point(128, 90);
			this.ck_profile2.Name = StringResources.Lookup(14465);
			this.ck_profile2.Size = new Size(15, 14);
			this.ck_profile2.TabIndex = 21;
			this.ck_profile2.UseVisualStyleBackColor = true;
			//
			// txt_profile2
			//
			this.structuresExtender.SetAttributeName(this.txt_profile2, StringResources.Lookup(14473));
			this.structuresExtender.SetAttributeTypeName(this.txt_profile2, StringResources.Lookup(9028));
			this.structuresExtender.SetBindPropertyName(this.txt_profile2, StringResources.Lookup(10714));
			this.txt_profile2.Location = new Point(148, 87);
			this.txt_profile2.Name = StringResources.Lookup(14481);
			this.txt_profile2.Size = new Size(125, 20);
			this.txt_profile2.TabIndex = 22;
			//
			// lbl_profile2
			//
			this.lbl_profile2.AutoSize = true;
			this.lbl_profile2.Location = new Point(9, 90);
			this.lbl_profile2.Name = StringResources.Lookup(14569);
			this.lbl_profile2.Size = new Size(105, 13);
			this.lbl_profile2.TabIndex = 60;
			this.lbl_profile2.Text = StringResources.Lookup(14566);
			//
			// JalbeRexForm
			//
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new Size(870, 709);
			this.Controls.Add(this.tableLayoutPanel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = ((Icon)(resources.GetObject(StringResources.Lookup(14579))));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.Name = StringResources.Lookup(14532);
			this.Text = StringResources.Lookup(14380);
			this.KeyPress += new KeyPressEventHandler(this.onKeyPress);
			this.tableLayoutPanel.ResumeLayout(false);
			this.tabControl.ResumeLayout(false);
			this.tabPageGusset.ResumeLayout(false);
			this.tabPageGusset.PerformLayout();
			((ISupportInitialize)(this.pb_gussetSide)).EndInit();
			((ISupportInitialize)(this.pb_gusset)).EndInit();
			this.pn_back.ResumeLayout(false);
			this.pn_back.PerformLayout();
			((ISupportInitialize)(this.pb_back)).EndInit();
			this.pn_front.ResumeLayout(false);
			this.pn_front.PerformLayout();
			((ISupportInitialize)(this.pb_front)).EndInit();
			this.tabPageParameters.ResumeLayout(false);
			this.tabPageParameters.PerformLayout();
			((ISupportInitialize)(this.pb_distances)).EndInit();
			((ISupportInitialize)(this.pb_detail3)).EndInit();
			((ISupportInitialize)(this.pb_detail2)).EndInit();
			((ISupportInitialize)(this.pb_detail1)).EndInit();
			this.tabPagePlate.ResumeLayout(false);
			this.tabPagePlate.PerformLayout();
			this.tabPageAttributes.ResumeLayout(false);
			this.tabPageAttributes.PerformLayout();
			this.tabPageAbout.ResumeLayout(false);
			this.tabPageAbout.PerformLayout();
			((ISupportInitialize)(this.pb_logo)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		#region Catalog selectors

		/// <summary>
		/// materials is static and is assigned a non-null list at the start of loading. The catalog
		/// is therefore read once, and every later picker reuses that list, even if it is empty.
		/// </summary>
		internal class MaterialPicker
		{
			private static List<MaterialItem> materials;

			/// <summary>
			/// Returns currentMaterial unchanged unless the dialog closes with OK.
			/// </summary>
			public string SelectMaterial(string currentMaterial)
			{
				string result = currentMaterial;

				if (materials == null)
				{
					LoadMaterials();
				}

				MaterialSelectionForm selectionForm = new MaterialSelectionForm(materials, currentMaterial);
				selectionForm.ShowDialog();

				if (selectionForm.DialogResult == DialogResult.OK)
				{
					result = selectionForm.SelectedMaterial;
				}
				// SelectedMaterial is read before this call, so disposing the dialog cannot affect
				// the returned value.
				selectionForm.Dispose();

				return result;
			}

			private void LoadMaterials()
			{
				Cursor.Current = Cursors.WaitCursor;
				// The list is assigned before enumeration starts, so an exception from MoveNext
				// leaves whatever was added so far as the cached list.
				materials = new List<MaterialItem>();
				MaterialItemEnumerator enumerator = new CatalogHandler().GetMaterialItems();

				while (enumerator.MoveNext())
				{
					// An exception while reading one item skips that item and continues with the
					// next.
					try
					{
						if (enumerator.Current != null)
						{
							materials.Add(enumerator.Current);
						}
					}
					catch
					{
					}
				}

				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Two static lists, library and parametric, are shared by all instances. Loading reruns
		/// only while either is null, and LoadProfiles assigns both before reading.
		/// </summary>
		internal class ProfilePicker
		{
			private static List<LibraryProfileItem> libraryProfiles;
			private static List<ParametricProfileItem> parametricProfiles;

			/// <summary>
			/// Returns currentProfile unchanged unless the dialog closes with OK.
			/// </summary>
			public string SelectProfile(string currentProfile)
			{
				string result = currentProfile;

				if (libraryProfiles == null || parametricProfiles == null)
				{
					LoadProfiles();
				}

				ProfileSelectionForm selectionForm = new ProfileSelectionForm(libraryProfiles, parametricProfiles, currentProfile);
				selectionForm.ShowDialog();

				if (selectionForm.DialogResult == DialogResult.OK)
				{
					result = selectionForm.SelectedProfile;
				}
				selectionForm.Dispose();

				return result;
			}

			private void LoadProfiles()
			{
				Cursor.Current = Cursors.WaitCursor;
				libraryProfiles = new List<LibraryProfileItem>();
				parametricProfiles = new List<ParametricProfileItem>();
				ProfileItemEnumerator enumerator = new CatalogHandler().GetProfileItems();

				while (enumerator.MoveNext())
				{
					try
					{
						ProfileItem item = enumerator.Current;

						if (item == null)
						{
							continue;
						}

						LibraryProfileItem libraryItem = enumerator.Current as LibraryProfileItem;

						// Only PROFILE_PL items are kept. A library item of another type falls
						// through to the parametric check and is kept only if it also casts to
						// ParametricProfileItem with type PROFILE_PL.
						if (libraryItem != null && libraryItem.ProfileItemType == ProfileItem.ProfileItemTypeEnum.PROFILE_PL)
						{
							libraryProfiles.Add(libraryItem);
						}
						else
						{
							ParametricProfileItem parametricItem = enumerator.Current as ParametricProfileItem;

							if (parametricItem != null && parametricItem.ProfileItemType == ProfileItem.ProfileItemTypeEnum.PROFILE_PL)
							{
								parametricProfiles.Add(parametricItem);
							}
						}
					}
					catch
					{
					}
				}

				Cursor.Current = Cursors.Default;
			}
		}

		#endregion

	}
}
