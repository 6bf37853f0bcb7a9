/*
 * Keeps one shared set of translated texts for a Windows Forms program. Init and InitHelp scan a
 * folder for per-language text and help files and record which languages exist. SetLanguage then
 * picks one language's files, reads the common texts of the General section into fields and
 * empties the key table again. Callers next fill the table with Load (one section, bare keys) or
 * LoadAllStringsFromFile (every section, keys as section#key). They read texts through GetString,
 * which prefixes CurrentSectionName, or let SetControlsStrings write them into a control tree by
 * control name; Changed and CurrentSectionChanged tell listeners when language or section
 * switches.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace meldeFen
{
    /// <summary>
    /// Language handling: language files, help files and translated control texts
    /// </summary>
    public class cLanguage
    {
        public delegate void ChangedEventHandler(object Sender, EventArgs e);
        public delegate void CurrentSectionChangedEventHandler(string section);

        /// <summary>
        /// Numbers run from 1 to 19 without gaps, so the indexer and GetLanguageName can map a
        /// zero-based position n to language n + 1; None (0) has no file code and no display name.
        /// </summary>
        public enum eLanguage : int
        {
            None = 0,
            Germany = 1,
            English = 2,
            Francais = 3,
            Polski = 4,
            Niderlands = 5,
            Czech = 6,
            CH_Germany = 7,
            CH_Francais = 8,
            CH_Italy = 9,
            Italy = 10,
            Espanol = 11,
            Belgien_FRA = 12,
            Belgien_FLA = 13,
            Norwegen = 14,
            Austria = 15,
            Portugal = 16,
            Schweden = 17,
            Ungarn = 18,
            Slovak = 19,
        }

        /// <summary>
        /// File codes used as suffixes when scanning: for Germany, Init looks for BasisName.GER and
        /// InitHelp for BasisName-GER.chm. Each language appears once, so FillAvailable never adds
        /// a key twice.
        /// </summary>
        private static readonly KeyValuePair<eLanguage, string>[] LanguageCodes =
        {
            new KeyValuePair<eLanguage, string>(eLanguage.Germany, "GER"),
            new KeyValuePair<eLanguage, string>(eLanguage.English, "GBR"),
            new KeyValuePair<eLanguage, string>(eLanguage.Francais, "FRA"),
            new KeyValuePair<eLanguage, string>(eLanguage.Polski, "POL"),
            new KeyValuePair<eLanguage, string>(eLanguage.Niderlands, "NIL"),
            new KeyValuePair<eLanguage, string>(eLanguage.Czech, "CZR"),
            new KeyValuePair<eLanguage, string>(eLanguage.CH_Germany, "CHG"),
            new KeyValuePair<eLanguage, string>(eLanguage.CH_Francais, "CHF"),
            new KeyValuePair<eLanguage, string>(eLanguage.CH_Italy, "CHI"),
            new KeyValuePair<eLanguage, string>(eLanguage.Italy, "ITA"),
            new KeyValuePair<eLanguage, string>(eLanguage.Espanol, "ESP"),
            new KeyValuePair<eLanguage, string>(eLanguage.Belgien_FRA, "BFR"),
            new KeyValuePair<eLanguage, string>(eLanguage.Belgien_FLA, "BVL"),
            new KeyValuePair<eLanguage, string>(eLanguage.Norwegen, "NOR"),
            new KeyValuePair<eLanguage, string>(eLanguage.Austria, "ATG"),
            new KeyValuePair<eLanguage, string>(eLanguage.Portugal, "POR"),
            new KeyValuePair<eLanguage, string>(eLanguage.Schweden, "SWE"),
            new KeyValuePair<eLanguage, string>(eLanguage.Ungarn, "HGY"),
            new KeyValuePair<eLanguage, string>(eLanguage.Slovak, "SVK"),
        };

        // display names, position = language number - 1
        private static readonly string[] LanguageNames =
        {
            "Deutsch", "English", "Francais", "Polski", "Nederlands", "Czech",
            "CH-Deutsch", "CH-Francais", "CH-Italiano", "Italiano", "Espanol",
            "BEL-Francais", "BEL-Flam", "Norway", "AT-Deutsch", "Portugal",
            "Sweden", "Magyar", "Slovak"
        };

        /// <summary>
        /// Prefix that GetString(key) puts before every key; it must end in '#' to match entries
        /// from LoadAllStringsFromFile, and it must stay empty to match the bare keys that Load
        /// stores.
        /// </summary>
        private string _CurrentSectionName;
        /// <summary>
        /// Help file path of the chosen language, empty when InitHelp found no file for it.
        /// </summary>
        private string _HelpFile;
        private eLanguage _NationalLanguage;
        private string _FileName;
        /// <summary>
        /// Current key to text table; Load and LoadAllStringsFromFile empty it before filling, and
        /// SetLanguage empties it after reading the General texts.
        /// </summary>
        private Hashtable _HTKeyText;
        /// <summary>
        /// Maps eLanguage to the full path of each language file found by Init; _HTavailableHELP
        /// does the same for the help files found by InitHelp.
        /// </summary>
        private Hashtable _HTavailableLanguage;
        private Hashtable _HTavailableHELP;
        /// <summary>
        /// Common texts set by SetLanguage; they stay null until it has run.
        /// </summary>
        private string _Warning;
        private string _Error;
        private string _Comment;
        private string _Btn_OK;
        private string _Btn_Cancel;
        private string _Btn_Help;

        /// <summary>
        /// Shared instance used across the program; a separately created cLanguage starts with its
        /// own empty tables.
        /// </summary>
        public static cLanguage Obj = new cLanguage();

        /// <summary>
        /// Raised by SetLanguage, and only when its WithRefresh argument is true.
        /// </summary>
        public event ChangedEventHandler Changed;
        public event CurrentSectionChangedEventHandler CurrentSectionChanged;

        /// <summary>
        /// Starts as Germany with no files known, so Count is 0 and every lookup gives its default
        /// text until Init and SetLanguage run.
        /// </summary>
        public cLanguage()
        {
            _CurrentSectionName = "";
            _HelpFile = string.Empty;
            _NationalLanguage = eLanguage.Germany;
            _FileName = string.Empty;
            _HTKeyText = new Hashtable();
            _HTavailableLanguage = new Hashtable();
            _HTavailableHELP = new Hashtable();
        }

        public string CurrentSectionName
        {
            get { return _CurrentSectionName; }
            set
            {
                // Setting the same name again raises no event.
                if (value != _CurrentSectionName)
                {
                    _CurrentSectionName = value;
                    // Copying the handler to a local keeps the null check and the call on the same
                    // delegate, even if a listener detaches in between.
                    CurrentSectionChangedEventHandler handler = CurrentSectionChanged;
                    if (handler != null)
                    {
                        handler(_CurrentSectionName);
                    }
                }
            }
        }

        public Hashtable htKeyText
        {
            get { return _HTKeyText; }
        }

        public eLanguage NationalLanguage
        {
            get { return _NationalLanguage; }
        }

        public string HelpFile
        {
            get { return _HelpFile; }
        }

        public int Count
        {
            get { return _HTavailableLanguage.Count; }
        }

        [System.Runtime.CompilerServices.IndexerName("IsAvailabl")]
        public bool this[int Index]
        {
            get
            {
                // Index is zero-based: 0 asks for Germany (1), 18 for Slovak (19). Values above 18
                // find no entry and give false, and int.MaxValue throws OverflowException from the
                // checked addition.
                Index = checked(Index + 1);
                return _HTavailableLanguage[(eLanguage)Index] != null;
            }
        }

        /// <summary>
        /// Uses the same zero-based position as the indexer: 0 gives "Deutsch", 18 gives "Slovak",
        /// and anything else gives "NONE".
        /// </summary>
        public string GetLanguageName(int Index)
        {
            if (Index >= 0 && Index < LanguageNames.Length)
            {
                return LanguageNames[Index];
            }
            return "NONE";
        }

        public string GetCultureName(eLanguage langCode)
        {
            switch (langCode)
            {
                case eLanguage.Germany: return "de-DE";
                case eLanguage.English: return "en-GB";
                case eLanguage.Francais: return "fr-FR";
                case eLanguage.Polski: return "pl-PL";
                case eLanguage.Czech: return "cs-CZ";
                case eLanguage.Niderlands: return "nl-NL";
                case eLanguage.CH_Germany: return "de-CH";
                case eLanguage.CH_Francais: return "fr-CH";
                case eLanguage.CH_Italy: return "it-CH";
                case eLanguage.Italy: return "it-IT";
                case eLanguage.Espanol: return "es-ES";
                case eLanguage.Belgien_FRA: return "fr-BE";
                case eLanguage.Belgien_FLA: return "nl-BE";
                case eLanguage.Norwegen: return "nn-NO";
                case eLanguage.Austria: return "de-AT";
                case eLanguage.Portugal: return "pt-PT";
                case eLanguage.Schweden: return "sv-SE";
                case eLanguage.Ungarn: return "hu-HU";
                case eLanguage.Slovak: return "sk-SK";
                // None and any number outside the enum fall back to en-US.
                default: return "en-US";
            }
        }

        public string Warning
        {
            get { return _Warning; }
        }

        public string ErrorStr
        {
            get { return _Error; }
        }

        public string CommentStr
        {
            get { return _Comment; }
        }

        public string Btn_OK
        {
            get { return _Btn_OK; }
        }

        public string Btn_Cancel
        {
            get { return _Btn_Cancel; }
        }

        public string Btn_Help
        {
            get { return _Btn_Help; }
        }

        public string FileExtension
        {
            get
            {
                // If Path.GetExtension throws, the result is empty; for a file ending in .GER it
                // is ".GER".
                try
                {
                    return Path.GetExtension(_FileName);
                }
                catch (Exception)
                {
                    return string.Empty;
                }
            }
        }

        public void SetLanguage(eLanguage NewLanguage, bool WithRefresh)
        {
            // The language is taken even when Init found no file for it. The lookup then gives
            // null, Convert.ToString turns that into an empty string, and Load finds no file, so
            // the common texts fall back to defaults such as "_Warning_".
            _NationalLanguage = NewLanguage;
            _FileName = Convert.ToString(_HTavailableLanguage[NewLanguage]);
            _HelpFile = Convert.ToString(_HTavailableHELP[NewLanguage]);

            // common texts from the section "General"
            Load("General");
            // These lookups use the overload without the CurrentSectionName prefix, matching the
            // bare keys that Load stores.
            _Warning = GetString("Warning", "_Warning_");
            _Error = GetString("Error", "_Error_");
            _Comment = GetString("Comment", "_Comment_");
            _Btn_OK = GetString("OK", "_OK_");
            _Btn_Cancel = GetString("Cancel", "_Cancel_");
            _Btn_Help = GetString("Help", "_Help_");
            // Clearing here leaves the key table empty, so callers must Load a section before
            // other GetString calls return real texts.
            Clear();

            if (WithRefresh)
            {
                ChangedEventHandler handler = Changed;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }

        public void Clear()
        {
            _HTKeyText.Clear();
        }

        /// <summary>
        /// Collects the existing language files (BasisName.GER, BasisName.GBR, ...)
        /// </summary>
        public void Init(string PathName, string BasisName)
        {
            // Each call rescans from scratch, so a second call replaces the earlier result instead
            // of adding to it.
            string basePath = CombineBasePath(PathName, BasisName);
            FillAvailable(_HTavailableLanguage, basePath, ".{0}");
        }

        /// <summary>
        /// Collects the existing help files (BasisName-GER.chm, BasisName-GBR.chm, ...)
        /// </summary>
        public void InitHelp(string PathName, string BasisName)
        {
            string basePath = CombineBasePath(PathName, BasisName);
            FillAvailable(_HTavailableHELP, basePath, "-{0}.chm");
        }

        private static string CombineBasePath(string PathName, string BasisName)
        {
            PathName = PathName.Trim();
            // Adds a trailing backslash when it is missing. For an empty PathName, LastIndexOf
            // gives -1, which equals Length - 1, so nothing is added and the result is the bare
            // BasisName, relative to the working directory.
            if (PathName.LastIndexOf("\\") != checked(PathName.Length - 1))
            {
                PathName += "\\";
            }
            return PathName + BasisName.Trim();
        }

        private static void FillAvailable(Hashtable table, string basePath, string suffixFormat)
        {
            table.Clear();
            foreach (KeyValuePair<eLanguage, string> entry in LanguageCodes)
            {
                // Example: basePath "C:\app\texts" with format "-{0}.chm" and code GBR gives
                // "C:\app\texts-GBR.chm"; with ".{0}" it gives "C:\app\texts.GBR".
                string fileName = basePath + string.Format(suffixFormat, entry.Value);
                if (File.Exists(fileName))
                {
                    table.Add(entry.Key, fileName);
                }
            }
        }

        /// <summary>
        /// Loads all key=text entries of one section of the current language file
        /// </summary>
        public void Load(string Section)
        {
            // Clearing first means that a missing file or section leaves the table empty rather
            // than holding the previous section.
            Clear();
            if (!File.Exists(_FileName))
            {
                return;
            }

            string line;
            int pos;
            // Reads with Encoding.Default; the StreamReader still follows a byte order mark if the
            // file has one.
            StreamReader reader = new StreamReader(_FileName, Encoding.Default);
            Section = "[" + Section.Trim() + "]";
            do
            {
                line = reader.ReadLine();
                if (line == null)
                {
                    break;
                }
                line = line.Trim();
                // Only an exact header such as "[Main]" starts reading; the first matching section
                // is used, and the method returns when that section ends.
                if (line == Section.Trim())
                {
                    do
                    {
                        line = reader.ReadLine();
                        if (line == null)
                        {
                            break;
                        }
                        line = line.Trim();
                        // Inside the section, a line with '=' is an entry, a line starting with
                        // '[' and no '=' ends the section, and any other line, such as a blank
                        // one, is skipped.
                        pos = line.IndexOf('=');
                        if (pos == -1)
                        {
                            // next section begins
                            pos = line.IndexOf('[');
                            if (pos == 0)
                            {
                                reader.Close();
                                return;
                            }
                        }
                        else
                        {
                            // Splits at the first '=', so values may contain more '=' signs:
                            // "btnOk = O=K" stores "btnOk" with "O=K". A key repeated within the
                            // section makes Hashtable.Add throw ArgumentException.
                            _HTKeyText.Add(line.Substring(0, pos).Trim(), line.Substring(pos + 1).Trim());
                        }
                    } while (line != null);
                }
            } while (line != null);
            reader.Close();
        }

        /// <summary>
        /// Loads all entries of the current language file, key = section#key
        /// </summary>
        public void LoadAllStringsFromFile()
        {
            string brackets;
            string line;
            int pos;
            StreamReader reader;
            string sectionName = "";
            brackets = "";

            Clear();
            if (!File.Exists(_FileName))
            {
                return;
            }

            // Reads as UTF-16 (Encoding.Unicode) unless a byte order mark says otherwise.
            reader = new StreamReader(_FileName, Encoding.Unicode);
            // Peek >= 0 guarantees that a line remains, so ReadLine does not return null here.
            while (reader.Peek() >= 0)
            {
                line = reader.ReadLine().Trim();
                // Any line with '[' anywhere, not only at its start, becomes the new section: the
                // trimmed line minus leading and trailing brackets, so "[Main]" gives "Main".
                if (line.IndexOf('[') != -1)
                {
                    brackets = "[]";
                    sectionName = line.Trim(brackets.ToCharArray());
                }
                pos = line.IndexOf('=');
                if (pos != -1)
                {
                    // Under "[Main]", the line "btnOk=OK" becomes key "Main#btnOk"; keys before
                    // the first header get an empty section, such as "#key", and a duplicate
                    // section#key throws ArgumentException.
                    _HTKeyText.Add(sectionName + "#" + line.Substring(0, pos).Trim(), line.Substring(pos + 1).Trim());
                }
            }
            reader.Close();
        }

        /// <summary>
        /// Sets the texts of all child controls from the loaded section, the control name is the key
        /// </summary>
        public void SetControlsStrings(Control ParentControl)
        {
            // Walks the tree depth first; child forms and everything inside them are skipped.
            foreach (Control control in ParentControl.Controls)
            {
                if (control is Form)
                {
                    continue;
                }

                // Children are handled before the control itself, so containers such as panels
                // still pass texts on to their children even though they get none themselves.
                SetControlsStrings(control);

                // LinkLabel derives from Label, so it is excluded here and gets its own branch
                // without the colon. A Label named lblName with no entry and an empty section
                // prefix shows "_lblName_:".
                if (control is Label && !(control is LinkLabel))
                {
                    ((Label)control).Text = GetString(control.Name) + ":";
                }
                else if (control is LinkLabel)
                {
                    ((LinkLabel)control).Text = GetString(control.Name);
                }
                else if (control is Button)
                {
                    ((Button)control).Text = GetString(control.Name);
                }
                else if (control is GroupBox)
                {
                    ((GroupBox)control).Text = GetString(control.Name);
                }
                else if (control is TabPage)
                {
                    ((TabPage)control).Text = GetString(control.Name);
                }
                else if (control is RadioButton)
                {
                    ((RadioButton)control).Text = GetString(control.Name);
                }
                else if (control is CheckBox)
                {
                    ((CheckBox)control).Text = GetString(control.Name);
                }
                else if (control is MenuStrip)
                {
                    // Menus are set two levels deep, top items and their direct drop-down entries;
                    // separators and other non-menu items are left alone, and deeper entries keep
                    // their text.
                    foreach (ToolStripItem item in ((MenuStrip)control).Items)
                    {
                        ToolStripMenuItem menuItem = item as ToolStripMenuItem;
                        if (menuItem != null)
                        {
                            menuItem.Text = GetString(menuItem.Name);
                            foreach (ToolStripItem subItem in menuItem.DropDownItems)
                            {
                                ToolStripMenuItem subMenuItem = subItem as ToolStripMenuItem;
                                if (subMenuItem != null)
                                {
                                    subMenuItem.Text = GetString(subMenuItem.Name);
                                }
                            }
                        }
                    }
                }
            }
        }

        public string GetString(string key)
        {
            // The prefix is added before the default is built, so a missing key shows both parts:
            // section "Main#" and key "btnOk" give "_Main#btnOk_".
            key = CurrentSectionName + key;
            return GetString(key, "_" + key + "_");
        }

        public string GetString(string key, string DefaultString)
        {
            // A missing key gives null from the Hashtable rather than an exception, so the default
            // is returned.
            object text = _HTKeyText[key];
            if (text != null)
            {
                // Values write square brackets as (( and )) because a '[' in a line would start a
                // new section in LoadAllStringsFromFile; "Width ((mm))" comes back as "Width
                // [mm]".
                return Convert.ToString(text).Replace("((", "[").Replace("))", "]");
            }
            return DefaultString;
        }
    }
}
