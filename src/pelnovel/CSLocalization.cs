/*
 * Translates the visible strings of Windows Forms controls, menus, tool strips, list items, grid
 * columns and tree nodes, using localization files and the language read from Tekla Structures
 * settings. The constructor reads the language, picks a custom file, a common file and a dialog
 * file in SetUp, then always runs TryBuildLocalizationDicts, so a failed setup leaves empty tables
 * instead of nulls. Localize walks a control tree and hands each object to LocalizeObject, which
 * runs the action registered for the nearest type in its inheritance chain. Each action rewrites
 * strings through GetTextLocal, which only translates texts starting with a key marker and defers
 * to GetText.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Datatype;
using System.Linq;
using System.Reflection;

namespace pelnovel
{
	/// <summary>
	/// Enables localization of Form Controls (strings), in .Net forms
	/// </summary>
	public class CSLocalization
	{
		/// <summary>
		/// Unused in the shown code; the other constants name the common file, the dialog file and
		/// the key prefix TranslateMacro searches for in environment.ini.
		/// </summary>
		private const string LOCALIZATION_LABEL_PREFIX = "albl_";
		private const string LOCALIZATION_FILENAME_COMMON = "CS_Common_strings.ail";
		private const string LOCALIZATION_FILENAME_DIALOG = "DotNetDialogStrings.ail";
		private const string LOCALIZATION_ROOT = "DotAppsStrings";

		/// <summary>
		/// Maps a control type to the action that localizes it; a null action is a deliberate entry
		/// that stops LocalizeObject's search without doing anything.
		/// </summary>
		private readonly Dictionary<Type, ControlVisitor> LocalizationActionLookup;
		private string FirmPath;
		/// <summary>
		/// The three tables below are filled by TryBuildLocalizationDicts and map key to language
		/// to text; after construction they are never null, though they may be empty.
		/// </summary>
		private TranslationTable LocalizationDictionary_Commons;
		private TranslationTable LocalizationDictionary_Dialog;
		private FileInfo LocalizationFile_Commons;
		private FileInfo LocalizationFile_Dialog;
		/// <summary>
		/// Language name such as U.S._English, used as the inner key of every table lookup.
		/// </summary>
		private string Language;
		private TranslationTable LocalizationDictionary_UDA;
		private FileInfo UdaLocalizationFile;
		/// <summary>
		/// Starts empty so Misc.GetTeklaAdvancedOption and Path.Combine receive a string rather
		/// than null.
		/// </summary>
		private string XSInstallationDir = string.Empty;

		/// <summary>
		/// Initializes a new instance of the <see cref="CSLocalization"/> class.
		/// </summary>
		/// <param name="file">Optional parameter.
		/// Allows for the assignment of a custom localization file that will be referenced first for localization.
		/// </param>
		public CSLocalization(string file = "")
		{
			// The lookup must exist before anything else, because TryBuildLocalizationDicts fills
			// it even when reading the language or SetUp fails.
			LocalizationActionLookup = new Dictionary<Type, ControlVisitor>();

			// Attempt to determine current language
			try
			{
				// Settings must be loaded before Settings.GetValue can return the language; any
				// exception from either call falls back to U.S._English.
				Tekla.Structures.Dialog.Dialogs.SetSettings(string.Empty);

				// Determine current language setting from Tekla Structures.
				Language = (string)Settings.GetValue("XS_LOCALIZE_TYPE");
			}
			catch
			{
				Language = "U.S._English";
			}

			// Attempt to create relevant language localization.
			try
			{
				// Failures here are swallowed: any file left unassigned becomes an empty table in
				// TryBuildLocalizationDicts, so GetText still works and falls back to the Tekla
				// localization or the input.
				this.SetUp(file);
			}
			catch
			{
			}

			// Fallback to defaults.
			this.TryBuildLocalizationDicts();
		}

		/// <summary>
		/// Return a localized string based on current localization.
		/// </summary>
		/// <param name="text">Name of supplied control.</param>
		public string GetText(string text)
		{
			// An empty string is valid.
			if (text == string.Empty)
			{
				// Lookup order is custom file, then common file, then dialog file, then Tekla's
				// own form localization; a key counts only if the table has an entry for the
				// current Language, otherwise the next source is tried.
				return text;
			}

			// Try localized text for name.
			if (LocalizationDictionary_UDA.ContainsKey(text))
			{
				if (LocalizationDictionary_UDA[text].ContainsKey(Language))
				{
					return LocalizationDictionary_UDA[text][Language];
				}
			}

			if (LocalizationDictionary_Commons.ContainsKey(text))
			{
				// Fallback if language is not defined in localization file.
				if (LocalizationDictionary_Commons[text].ContainsKey(Language))
				{
					return LocalizationDictionary_Commons[text][Language];
				}
			}

			if (LocalizationDictionary_Dialog.ContainsKey(text))
			{
				// Fallback if language is not defined in localization file.
				if (LocalizationDictionary_Dialog[text].ContainsKey(Language))
				{
					return LocalizationDictionary_Dialog[text][Language];
				}
			}

			try
			{
				// Any exception from the Tekla localization returns the key unchanged, so GetText
				// never throws for a non-empty key.
				return Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(text);
			}
			catch
			{
				// Fallback to supplied value.
				return text;
			}
		}

		/// <summary>
		/// Return a localized string, or the supplied English text if no translation was found.
		/// </summary>
		public string GetText(string text, string textEnglish)
		{
			string result = GetText(text);
			// A result still starting with the key marker means no source translated it, so the
			// caller's English text is used instead; for example, an untranslated key comes back
			// unchanged and the English text is returned.
			if (result.StartsWith(StringResources.Lookup(15359)))
			{
				result = textEnglish;
			}
			return result;
		}

		/// <summary>
		/// Localizes the supplied Control control.
		/// </summary>
		/// <param name="control">Control to be localized</param>
		public void Localize(Control control)
		{
			//skip performing Localize logic if the check returns true.
			if (AllowStringLocalization(control)) return;

			// Only a Form gets its classic main menu localized here; every control, form or not,
			// then has its children, context menus and itself localized below.
			switch (control)
			{
				case Form form:
					// Localize main menu if one exists
					if (form.Menu != null)
					{
						foreach (MenuItem item in form.Menu.MenuItems)
						{
							Localize(item);
						}
					}
					break;
			}

			// Children are handled before the parent, so each nested control is localized once
			// through its own recursive call.
			foreach (Control c in control.Controls)
			{
				Localize( c );
			}
			if (control.ContextMenu != null)
			{
				this.LocalizeObject(control.ContextMenu);
			}
			if (control.ContextMenuStrip != null)
			{
				this.LocalizeObject(control.ContextMenuStrip);
			}

			// The control itself goes last, through the action registered for its type.
			this.LocalizeObject(control); //Localize control

		}//END Localize()


		/// <summary>
		/// Submenus are localized before the item itself; ContextMenu handling in
		/// ControlLocalizers.LocalizeToolStrip also enters here for each top-level item.
		/// </summary>
		public void Localize(MenuItem menuItem)
		{
			// Recursively localize all menu items
			foreach (MenuItem subMenuItem in menuItem.MenuItems)
			{
				Localize(subMenuItem);
			}
			this.LocalizeObject(menuItem);
		}

		//check if localization has to be skipped for the target. assume Localize by default.
		private bool AllowStringLocalization(Control control)
		{
			// Reads the non-public AllowStringLocalization property declared on Component by
			// reflection; when it exists and is true for the control, Localize returns immediately
			// and leaves that whole subtree untouched. If the property does not exist or control
			// is null, the result is false and localization proceeds.
			var prop = typeof(System.ComponentModel.Component).GetProperty("AllowStringLocalization", BindingFlags.Instance | BindingFlags.NonPublic);
			if (prop != null)
			{
				if (control != null)
				{
					return (bool)prop.GetValue(control, null);
				}
			}
			return false;
		}

		/// <summary>
		/// Get the text from the file that corresponds to the supplied string.
		/// </summary>
		/// <param name="source">String to search for</param>
		private string TranslateMacro(string source, string[] lines)
		{
			string result;

			// Finds the first line whose trimmed text starts with DotAppsStrings followed by the
			// requested name, then takes everything after the first '='. A line with no '=' yields
			// the whole line because IndexOf returns -1.
			var line = lines.FirstOrDefault(s => s.Trim().StartsWith(LOCALIZATION_ROOT + source));
			if (line != null)
			{
				try
				{
					var expression = line.Substring(line.IndexOf('=') + 1).Trim();

					// Each %NAME% token is replaced by a recursive lookup of NAME in the same
					// lines; for example, with lines DotAppsStringsA=%B%\x and
					// DotAppsStringsB=root, A expands to root\x. An unknown name expands to an
					// empty string, and a lone '%' makes Substring throw, which yields an empty
					// result.
					var index = expression.IndexOf('%');
					while (index >= 0)
					{
						var endIndex = expression.IndexOf('%', index + 1);
						var macroName = expression.Substring(index + 1, endIndex - index - 1);
						var macroValue = TranslateMacro(macroName, lines);
						// Replace substitutes every occurrence of the token at once, so a repeated
						// macro is looked up only once per distinct position found.
						expression = expression.Replace(expression.Substring(index, endIndex - index + 1), macroValue);
						index = expression.IndexOf('%');
					}

					result = expression;
				}
				catch (Exception ex)
				{
					ex.ToString();
					result = null;
				}
			}
			else
			{
				result = null;
			}

			// Callers never receive null: a missing line or a parse failure both become an empty
			// string.
			if (result == null)
			{
				return string.Empty;
			}
			return result;
		}

		private string GetTextLocal(string text)
		{
			// Texts without the key marker, and all texts when the language is U.S._English (any
			// case), are returned as given; a null input returns null, which every caller treats
			// as nothing to assign.
			string textLocal = text;

			if (text != null)
			{
				// Determine if the text is a localization key.
				if (text.StartsWith(StringResources.Lookup(15359)))
				{
					if (Language != null && !StringComparer.OrdinalIgnoreCase.Equals(Language, "U.S._English"))
					{
						textLocal = GetText(text);
					}
				}
			}

			return textLocal;
		}

		private void DetectPaths()
		{
			try
			{
				//Reads the environment.ini file stored next to the running executable
				var environmentIniPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "environment.ini");
				// Only used when the Tekla advanced options gave no firm or installation
				// directory; any I/O error leaves both paths as they were.
				string[] lines = File.ReadAllLines(environmentIniPath);
				XSInstallationDir = this.TranslateMacro("XS_INSTALLATION_DIR_DIRECTORY", lines);
				FirmPath = this.TranslateMacro("XS_FIRM", lines);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Localizes the supplied object with the action registered for its type.
		/// </summary>
		/// <param name="target">Object to be localized</param>
		private void LocalizeObject(object target)
		{
			// Starts at the runtime type and moves up through base types until a registered one is
			// found; System.Object is never checked because the loop stops when BaseType is null.
			// For example, a class derived from Button finds no entry for itself, then matches
			// Button and gets its Text localized.
			var type = target.GetType();

			while (type.BaseType != null)
			{
				ControlVisitor subRoutine;
				if (LocalizationActionLookup.TryGetValue(type, out subRoutine))
				{
					// A null entry, as registered for layout panels and scroll bars, ends the
					// search with no action, so those types never fall through to a registered
					// ancestor.
					if (subRoutine != null)
					{
						subRoutine(this, target);
					}
					break;
				}

				type = type.BaseType;
			}
		}

		/// <summary>
		/// Registers the localization actions for each supported control type.
		/// </summary>
		private void InitializeLocalizationLookup()
		{
			// Delegate Identifiers
			Type[] defaultTypes =
				{
					typeof(Button),
					typeof(CheckBox),
					typeof(Form),
					typeof(GroupBox),
					typeof(Label),
					typeof(MenuItem),
					typeof(BindableRadioButton),
					typeof(RadioButton),
					typeof(TextBox),
					typeof(TabPage)
				};

			// Most simple controls only need their Text property translated, so they share one
			// PropertyLocalizer instance.
			ControlVisitor defaultLocalizer = new ControlVisitor(new ControlLocalizers.PropertyLocalizer("Text").LocalizeProperty);
			Type[] types;

			RegisterCSLocalizationDelegate(defaultLocalizer, defaultTypes);
			types = new[]
				{
					typeof(ToolStrip),
					typeof(MenuStrip),
					typeof(ContextMenu)
				};
			// MenuStrip derives from ToolStrip; ContextMenu is not a ToolStrip, and
			// LocalizeToolStrip handles it separately.
			RegisterCSLocalizationDelegate(ControlLocalizers.LocalizeToolStrip, types);

			types = new[]
				{
					typeof(CheckedListBox),
					typeof(ComboBox),
					typeof(ListBox),
					typeof(ListControl),
					typeof(ListView),
					typeof(TreeView)
				};
			// CheckedListBox, ComboBox and ListBox all derive from ListControl, so they are routed
			// to the same action, which checks the concrete type itself.
			RegisterCSLocalizationDelegate(ControlLocalizers.LocalizeListControls, types);

			types = new[]
				{
					typeof(DataGridView)
				};
			RegisterCSLocalizationDelegate(ControlLocalizers.LocalizeDataGrid, types);

			types = new[]
				{
					typeof(ImageListComboBox)
				};
			RegisterCSLocalizationDelegate(ControlLocalizers.LocalizeImageListComboBox, types);

			// Delegate Null Registration
			RegisterCSLocalizationDelegate(null, new[] {
					typeof(FlowLayoutPanel),
					typeof(TableLayoutPanel),
					typeof(HScrollBar),
					typeof(VScrollBar)
				});
		}

		private void SetUp(string fileName)
		{
			// Relative folder appended to the installation directory when a file is not found next
			// to this assembly or in the firm folder.
			string languageDirectory = @"lang/";

			// Both options are written through ref; if either comes back blank, environment.ini is
			// read for both.
			Misc.GetTeklaAdvancedOption("XS_INSTALLATION_DIR_DIRECTORY", ref XSInstallationDir);
			Misc.GetTeklaAdvancedOption("XS_FIRM", ref FirmPath);

			//Advanced options are missing, read the paths from environment.ini
			if (string.IsNullOrWhiteSpace(FirmPath) || string.IsNullOrWhiteSpace(XSInstallationDir))
			{
				DetectPaths();
			}

			// FirmPath is narrowed to firm/lang/<fileName without extension>; if FirmPath is still
			// null here, Path.Combine throws and the constructor's catch leaves every file
			// unassigned.
			FirmPath = Path.Combine(FirmPath, "lang", Path.GetFileNameWithoutExtension(fileName));
			// Frame 1 is the method that called SetUp, which in this class is the CSLocalization
			// constructor, so this is the folder of the assembly declaring that constructor.
			var localizationPath = Path.GetDirectoryName(new StackTrace().GetFrame(1).GetMethod().DeclaringType.Assembly.Location);

			//Files next to the calling assembly take precedence
			UdaLocalizationFile = new FileInfo(Path.Combine(localizationPath, fileName));

			// First case: the custom file sits next to the assembly, and the common and dialog
			// files are taken from there too, each falling back to the installation lang folder.
			if (UdaLocalizationFile.Exists)
			{
				LocalizationFile_Commons = new FileInfo(Path.Combine(localizationPath, LOCALIZATION_FILENAME_COMMON));

				if (!LocalizationFile_Commons.Exists)
				{
					LocalizationFile_Commons = new FileInfo(Path.Combine(XSInstallationDir, languageDirectory, LOCALIZATION_FILENAME_COMMON));
				}

				LocalizationFile_Dialog = new FileInfo(Path.Combine(localizationPath, LOCALIZATION_FILENAME_DIALOG));

				if (!LocalizationFile_Dialog.Exists)
				{
					LocalizationFile_Dialog = new FileInfo(Path.Combine(XSInstallationDir, languageDirectory, LOCALIZATION_FILENAME_DIALOG));
				}
			}
			else if (Directory.Exists(localizationPath) && string.IsNullOrWhiteSpace(fileName))
			{
				// Second case: no custom file name was given, so the custom path is just the
				// folder itself; FileInfo.Exists is false for a folder, so the custom table ends
				// up empty.
				LocalizationFile_Commons = new FileInfo(Path.Combine(localizationPath, LOCALIZATION_FILENAME_COMMON));

				if (!LocalizationFile_Commons.Exists)
				{
					LocalizationFile_Commons = new FileInfo(Path.Combine(XSInstallationDir, languageDirectory, LOCALIZATION_FILENAME_COMMON));
				}

				LocalizationFile_Dialog = new FileInfo(Path.Combine(localizationPath, LOCALIZATION_FILENAME_DIALOG));

				if (!LocalizationFile_Dialog.Exists)
				{
					LocalizationFile_Dialog = new FileInfo(Path.Combine(XSInstallationDir, languageDirectory, LOCALIZATION_FILENAME_DIALOG));
				}
			}
			//check firm language directory
			else if (Directory.Exists(FirmPath))
			{
				// Third case: the firm lang folder exists, and each file is taken from it or else
				// from the installation lang folder.
				UdaLocalizationFile = new FileInfo(Path.Combine(FirmPath, fileName));

				if (!UdaLocalizationFile.Exists)
				{
					UdaLocalizationFile = new FileInfo(Path.Combine(XSInstallationDir, languageDirectory, fileName));
				}

				LocalizationFile_Commons = new FileInfo(Path.Combine(FirmPath, LOCALIZATION_FILENAME_COMMON));

				if (!LocalizationFile_Commons.Exists)
				{
					LocalizationFile_Commons = new FileInfo(Path.Combine(XSInstallationDir, languageDirectory, LOCALIZATION_FILENAME_COMMON));
				}

				LocalizationFile_Dialog = new FileInfo(Path.Combine(FirmPath, LOCALIZATION_FILENAME_DIALOG));

				if (!LocalizationFile_Dialog.Exists)
				{
					LocalizationFile_Dialog = new FileInfo(Path.Combine(XSInstallationDir, languageDirectory, LOCALIZATION_FILENAME_DIALOG));
				}
			}
			//use the installation language directory
			else
			{
				// Last case: every file is taken straight from the installation lang folder,
				// whether or not it exists.
				UdaLocalizationFile = new FileInfo(Path.Combine(XSInstallationDir, languageDirectory, fileName));
				LocalizationFile_Commons = new FileInfo(Path.Combine(XSInstallationDir, languageDirectory, LOCALIZATION_FILENAME_COMMON));
				LocalizationFile_Dialog = new FileInfo(Path.Combine(XSInstallationDir, languageDirectory, LOCALIZATION_FILENAME_DIALOG));
			}
		}

		private void RegisterCSLocalizationDelegate(ControlVisitor action, params Type[] types)
		{
			foreach (Type type in types)
			{
				if (type != null)
				{
					// The indexer overwrites, so registering a type twice keeps the last action;
					// null types in the array are ignored.
					LocalizationActionLookup[type] = action;
				}
			}
		}

		private void TryBuildLocalizationDicts()
		{
			try
			{
				// A missing or unassigned file (FileInfo null makes the constructor throw) gives
				// an empty table, so GetText can always call ContainsKey.
				LocalizationDictionary_Commons = new TranslationTable(LocalizationFile_Commons);
			}
			catch
			{
				LocalizationDictionary_Commons = new TranslationTable();
			}

			try
			{
				LocalizationDictionary_Dialog = new TranslationTable(LocalizationFile_Dialog);
			}
			catch
			{
				LocalizationDictionary_Dialog = new TranslationTable();
			}

			try
			{
				LocalizationDictionary_UDA = new TranslationTable(UdaLocalizationFile);
			}
			catch
			{
				LocalizationDictionary_UDA = new TranslationTable();
			}

			try
			{
				this.InitializeLocalizationLookup();
			}
			catch
			{
				//Bail out... nothing to do.
			}
		}

		/// <summary>
		/// Translations read from a localization file, by key and language.
		/// </summary>
		private class TranslationTable : Dictionary<string, Dictionary<string, string>>
		{
			/// <summary>
			/// The patterns come from StringResources and are compiled once per table in the
			/// parameterless constructor, which the file constructor chains to before loading.
			/// </summary>
			private readonly Regex sectionPattern;
			private readonly Regex languagePattern;
			private readonly Regex valuePattern;
			private FileInfo file;

			/// <summary>
			/// Loading is skipped when the file does not exist, leaving an empty table.
			/// </summary>
			public TranslationTable(FileInfo file) : this()
			{
				this.file = file;
				if (this.file.Exists)
				{
					Load();
				}
			}

			public TranslationTable()
			{
				file = null;
				languagePattern = new Regex(StringResources.Lookup(15175));
				valuePattern = new Regex(StringResources.Lookup(15189));
				sectionPattern = new Regex(StringResources.Lookup(15525));
			}

			private string Unescape(string value)
			{
				// Each match of the escape pattern is replaced by ResolvePlaceholder; an
				// unrecognised placeholder throws InvalidOperationException, which escapes
				// ReadTranslations and ends parsing in Load's catch.
				return Regex.Replace(value, StringResources.Lookup(15548), new MatchEvaluator(ResolvePlaceholder));
			}

			private static string ResolvePlaceholder(Match match)
			{
				// The placeholder is read from a named group; two names map to themselves and the
				// other eight map to a different replacement string.
				string placeholder = match.Groups[StringResources.Lookup(15588)].Value;

				if (placeholder == StringResources.Lookup(15613))
				{
					return StringResources.Lookup(15613);
				}
				if (placeholder == StringResources.Lookup(15509))
				{
					return StringResources.Lookup(15509);
				}
				if (placeholder == StringResources.Lookup(15069))
				{
					return StringResources.Lookup(15565);
				}
				if (placeholder == StringResources.Lookup(15615))
				{
					return StringResources.Lookup(15567);
				}
				if (placeholder == StringResources.Lookup(15609))
				{
					return StringResources.Lookup(15561);
				}
				if (placeholder == StringResources.Lookup(15611))
				{
					return StringResources.Lookup(15563);
				}
				if (placeholder == StringResources.Lookup(15605))
				{
					return StringResources.Lookup(15557);
				}
				if (placeholder == StringResources.Lookup(15607))
				{
					return StringResources.Lookup(15559);
				}
				if (placeholder == StringResources.Lookup(15601))
				{
					return StringResources.Lookup(15553);
				}
				if (placeholder == StringResources.Lookup(15603))
				{
					return StringResources.Lookup(15555);
				}

				throw new InvalidOperationException();
			}

			private string ExtractKey(string line)
			{
				// The key is the whole text matched by sectionPattern, not the whole line.
				return sectionPattern.Match(line).Groups[0].Value;
			}

			private void ReadTranslations(TextReader reader, ref Dictionary<string, string> translations)
			{
				string line = string.Empty;

				// The end-marker check runs before each read, so the line containing the end
				// marker is still processed before the loop stops.
				while (!line.Contains(StringResources.Lookup(15511)))
				{
					line = reader.ReadLine();

					// Only lines containing the value marker carry a translation; the language is
					// the whole languagePattern match with one marker removed, and the text is the
					// first capture group of valuePattern.
					if (!line.Contains(StringResources.Lookup(15488)))
					{
						continue;
					}

					string language = string.Empty;
					string value = string.Empty;

					try
					{
						Match languageMatch = languagePattern.Match(line);
						Match valueMatch = valuePattern.Match(line);
						language = languageMatch.Groups[0].Value.Replace(StringResources.Lookup(15509), string.Empty);
						value = valueMatch.Groups[1].Value;
					}
					catch
					{
						language = string.Empty;
						value = string.Empty;
					}

					if (language != string.Empty)
					{
						// Add throws on a second value for the same language within one entry;
						// that exception ends parsing through Load's catch, keeping the entries
						// already added.
						translations.Add(language, Unescape(value));
					}
				}
			}

			private void Load()
			{
				try
				{
					// Any read or parse error is swallowed, so a partly read file still keeps the
					// entries parsed before the error.
					using (StreamReader reader = new StreamReader(file.FullName))
					{
						Parse(reader);
					}
				}
				catch
				{
				}
			}

			private void Parse(StreamReader reader)
			{
				while (!reader.EndOfStream)
				{
					string line = reader.ReadLine();

					if (line == null)
					{
						continue;
					}

					// Lines without the entry marker are skipped; each marked line starts an entry
					// whose translations ReadTranslations reads from the following lines.
					if (!line.Contains(StringResources.Lookup(15504)))
					{
						continue;
					}

					string key = ExtractKey(line);
					Dictionary<string, string> translations = new Dictionary<string, string>();
					ReadTranslations(reader, ref translations);

					// With duplicate keys the first entry wins; later ones are read and discarded.
					if (!ContainsKey(key))
					{
						Add(key, translations);
					}
				}
			}
		}

		/// <summary>
		/// Specialized localization actions for controls with nested texts.
		/// </summary>
		private class ControlLocalizers
		{
			public static void LocalizeDataGrid(CSLocalization localization, object target)
			{
				Control control = target as Control;
				if (control == null)
				{
					return;
				}

				// The cast assumes the action is only registered for DataGridView and its
				// subclasses.
				DataGridView grid = (DataGridView)control;
				PropertyLocalizer headerLocalizer = new PropertyLocalizer(StringResources.Lookup(15581));
				PropertyLocalizer toolTipLocalizer = new PropertyLocalizer(StringResources.Lookup(15574));

				// Header and tooltip properties are looked up by the names given to
				// PropertyLocalizer; a column type lacking one is skipped for that property.
				for (int i = 0; i < grid.Columns.Count; i++)
				{
					headerLocalizer.LocalizeProperty(localization, grid.Columns[i]);
					toolTipLocalizer.LocalizeProperty(localization, grid.Columns[i]);
				}

				foreach (DataGridViewColumn column in grid.Columns)
				{
					if (column is DataGridViewComboBoxColumn)
					{
						DataGridViewComboBoxColumn comboBoxColumn = (DataGridViewComboBoxColumn)column;
						for (int i = 0; i < comboBoxColumn.Items.Count; i++)
						{
							// Non-string items become null through the as cast and GetTextLocal,
							// so they are left in place.
							string text = localization.GetTextLocal(comboBoxColumn.Items[i] as string);
							if (text != null)
							{
								comboBoxColumn.Items[i] = text;
							}
						}
					}
					else if (column is DataGridViewButtonColumn)
					{
						DataGridViewButtonColumn buttonColumn = (DataGridViewButtonColumn)column;
						string text = localization.GetTextLocal(buttonColumn.Text);
						if (text != null)
						{
							buttonColumn.Text = text;
						}
					}
				}
			}

			public static void LocalizeImageListComboBox(CSLocalization localization, object target)
			{
				Control control = target as Control;
				if (control == null)
				{
					return;
				}

				// Any exception while reading or writing the tooltip is swallowed, leaving the
				// text as it was.
				if (control is ImageListComboBox)
				{
					try
					{
						ImageListComboBox comboBox = (ImageListComboBox)control;
						string text = localization.GetTextLocal(comboBox.ToolTipText);
						if (text != null)
						{
							comboBox.ToolTipText = text;
						}
					}
					catch (Exception)
					{
					}
				}
			}

			public static void LocalizeListControls(CSLocalization localization, object target)
			{
				Control control = target as Control;
				if (control == null)
				{
					return;
				}

				// ComboBox and ListBox only replace string items; a failure on one item is
				// swallowed and the loop continues with the next index.
				ComboBox comboBox = control as ComboBox;
				if (comboBox != null)
				{
					for (int i = 0; i < comboBox.Items.Count; i++)
					{
						try
						{
							if (comboBox.Items[i] is string)
							{
								string text = localization.GetTextLocal(comboBox.Items[i].ToString());
								if (text != null)
								{
									comboBox.Items[i] = text;
								}
							}
						}
						catch (Exception)
						{
						}
					}
					return;
				}

				// Checked after ComboBox, which has already returned; CheckedListBox also takes
				// this branch because it derives from ListBox.
				if (control is ListBox)
				{
					ListBox listBox = (ListBox)control;
					for (int i = 0; i < listBox.Items.Count; i++)
					{
						try
						{
							if (listBox.Items[i] is string)
							{
								string text = localization.GetTextLocal(listBox.Items[i].ToString());
								if (text != null)
								{
									listBox.Items[i] = text;
								}
							}
						}
						catch (Exception)
						{
						}
					}
					return;
				}

				if (control is ListView)
				{
					// For a ListView only the column header texts are translated, not the items.
					foreach (ColumnHeader column in ((ListView)control).Columns)
					{
						try
						{
							string text = localization.GetTextLocal(column.Text);
							if (text != null)
							{
								column.Text = text;
							}
						}
						catch (Exception)
						{
						}
					}
				}
				else if (control is TreeView)
				{
					TreeView treeView = (TreeView)control;
					try
					{
						// An exception anywhere in the tree stops the remaining nodes from being
						// localized.
						LocalizeTreeNodes(localization, target, treeView.Nodes);
					}
					catch (Exception)
					{
					}
				}
			}

			public static void LocalizeToolStrip(CSLocalization localization, object target)
			{
				// ContextMenu is not a ToolStrip, so it is handled by localizing each top-level
				// MenuItem, which recurses into submenus.
				ToolStrip toolStrip = target as ToolStrip;
				if (toolStrip == null)
				{
					if (target is ContextMenu)
					{
						foreach (MenuItem item in ((ContextMenu)target).MenuItems)
						{
							localization.Localize(item);
						}
					}
					return;
				}

				// A queue walks all items breadth first, adding dropdown children as their parent
				// is processed, so nested menus of any depth are covered without recursion.
				Queue<ToolStripItem> items = new Queue<ToolStripItem>();
				foreach (ToolStripItem item in toolStrip.Items)
				{
					items.Enqueue(item);
				}

				PropertyLocalizer textLocalizer = new PropertyLocalizer("Text");
				PropertyLocalizer toolTipLocalizer = new PropertyLocalizer(StringResources.Lookup(15574));

				while (items.Count > 0)
				{
					ToolStripItem item = items.Dequeue();
					toolTipLocalizer.LocalizeProperty(localization, item);
					textLocalizer.LocalizeProperty(localization, item);

					if (item is ToolStripDropDownItem)
					{
						foreach (ToolStripItem subItem in ((ToolStripDropDownItem)item).DropDownItems)
						{
							items.Enqueue(subItem);
						}
					}
					else if (item is ToolStripComboBox)
					{
						ToolStripComboBox comboBox = (ToolStripComboBox)item;
						for (int i = 0; i < comboBox.Items.Count; i++)
						{
							try
							{
								// The cast throws for non-string items; the catch skips that item
								// and moves on.
								string text = localization.GetTextLocal((string)comboBox.Items[i]);
								if (text != null)
								{
									comboBox.Items[i] = text;
								}
							}
							catch (Exception)
							{
							}
						}
					}
				}
			}

			private static void LocalizeTreeNodes(CSLocalization localization, object target, TreeNodeCollection nodes)
			{
				foreach (TreeNode node in nodes)
				{
					// Child nodes are translated before their parent's text and tooltip, at every
					// depth.
					LocalizeTreeNodes(localization, target, node.Nodes);

					string text = localization.GetTextLocal(node.Text);
					if (text != null)
					{
						node.Text = text;
					}

					text = localization.GetTextLocal(node.ToolTipText);
					if (text != null)
					{
						node.ToolTipText = text;
					}
				}
			}

			/// <summary>
			/// Localizes a string property of an object, found by name.
			/// </summary>
			public class PropertyLocalizer
			{
				private readonly string propertyName;

				public PropertyLocalizer(string propertyName)
				{
					if (propertyName == null)
					{
						throw new ArgumentNullException(StringResources.Lookup(15402));
					}
					this.propertyName = propertyName;
				}

				public void LocalizeProperty(CSLocalization localization, object target)
				{
					// Uses the public instance property of that name on the runtime type; if there
					// is none, the target is left unchanged.
					PropertyInfo property = target.GetType().GetProperty(propertyName);
					if (property == null)
					{
						return;
					}

					// Non-string values become null through the as cast and are not written back;
					// translated or unchanged strings are assigned again.
					string text = localization.GetTextLocal(property.GetValue(target, null) as string);
					if (text != null)
					{
						property.SetValue(target, text, null);
					}
				}
			}
		}

		/// <summary>
		/// Signature shared by every registered action: the localization instance supplies
		/// GetTextLocal and the target is the object to rewrite.
		/// </summary>
		private delegate void ControlVisitor(CSLocalization localization, object target);
	}
}
