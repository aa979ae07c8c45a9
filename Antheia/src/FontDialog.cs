/*
 * Lets the user pick a font family, one of three single styles and a size for the main editor, and
 * previews the choice in a read-only box that shows text read from a per-language sample file. The
 * load handler seeds the preview with the editor's current font and fills the lists. Each list's
 * SelectedIndexChanged handler then rebuilds the preview through refreshSamplesBox, and a family
 * change first rebuilds the style list through fillStyleBox. txtSamples.Font is the shared working
 * state: the lists take their first selection from it, refreshSamplesBox replaces it, Okay copies
 * it to the editor, and Cancel just closes.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Text;
using System.IO;
using Microsoft.Win32;
using System.Deployment.Application;

namespace Antheia
{
    public partial class FontDialog : Form
    {
        /// <summary>
        /// Entry of the style list. The property names fs and styleName are the strings the
        /// designer gives cbxStyle as ValueMember and DisplayMember, so renaming either breaks that
        /// binding. The list holds boxed copies of this struct, and the code reads them back with
        /// unboxing casts.
        /// </summary>
        public struct FontStyleStruct
        {            
            public System.Drawing.FontStyle fs { get; set; }
            public string styleName { get; set; }
        }
        /// <summary>
        /// Entry of the language list. langCode and langName match cbxLangSamples' ValueMember and
        /// DisplayMember. langCode alone chooses the sample file name and the right-to-left setting
        /// in refreshSamplesBox.
        /// </summary>
        public struct LangSampleName
        {
            public LangSampleName(string langCode,string langName) {
                this.langCode = langCode;
                this.langName = langName;
            }
            public string langCode { get; }
            public string langName { get; }
        }

        public FontDialog()
        {
            InitializeComponent();
        }

        private void FontDialog_Load(object sender, EventArgs e)
        {
            // Starting from the editor's font lets the family and size searches below select the
            // current settings. It also gives refreshSamplesBox its fallback size.
            txtSamples.Font = Program.mainForm.uTxtEditor.Font;

            InstalledFontCollection ifc = new InstalledFontCollection();

            // Only families that have a Regular style and pass notExcludedFont are offered. The
            // combo box is Sorted, so positions differ from the collection's order, which is why
            // the search below matches by name.
            for(int i=0;i<ifc.Families.Length;i++)
                if (ifc.Families[i].IsStyleAvailable(FontStyle.Regular))                
                    if (notExcludedFont(ifc.Families[i].Name))
                        cbxFontFamilies.Items.Add(ifc.Families[i].Name);

            for(int i=0;i<cbxFontFamilies.Items.Count;i++)
                if (cbxFontFamilies.Items[i].ToString()==txtSamples.Font.Name)
                {
                    // Setting the index fires cbxFontFamilies_SelectedIndexChanged at once, while
                    // cbxSizes and cbxLangSamples are still empty. That first preview therefore
                    // uses the current size and the general sample file. If the editor's family is
                    // not in the list, nothing is selected here.
                    cbxFontFamilies.SelectedIndex = i;
                    break;
                }

            // Sizes are stored as boxed floats so that Convert.ToSingle can compare them with
            // Font.Size.
            cbxSizes.Items.Add((float)8);
            cbxSizes.Items.Add((float)9);
            cbxSizes.Items.Add((float)10);
            cbxSizes.Items.Add((float)11);
            cbxSizes.Items.Add((float)12);
            cbxSizes.Items.Add((float)14);
            cbxSizes.Items.Add((float)16);
            cbxSizes.Items.Add((float)18);
            cbxSizes.Items.Add((float)20);
            cbxSizes.Items.Add((float)22);
            cbxSizes.Items.Add((float)24);
            cbxSizes.Items.Add((float)26);
            cbxSizes.Items.Add((float)28);
            cbxSizes.Items.Add((float)36);
            cbxSizes.Items.Add((float)48);
            cbxSizes.Items.Add((float)72);

            // The match is an exact float comparison. An editor size of 10.5 matches no entry and
            // leaves the index at -1, and refreshSamplesBox then keeps 10.5.
            for(int i=0;i<cbxSizes.Items.Count;i++)
                if(Convert.ToSingle(cbxSizes.Items[i])==txtSamples.Font.Size)
                {
                    // This fires cbxSizes_SelectedIndexChanged, which redraws the preview at this
                    // size.
                    cbxSizes.SelectedIndex = i;
                    break;
                }

            // The empty first entry stands for the general sample file. No language is selected on
            // load, and an index of -1 takes the same path in refreshSamplesBox.
            cbxLangSamples.Items.Add(new LangSampleName("", ""));
            cbxLangSamples.Items.Add(new LangSampleName("abk", "Abkhaz"));
            cbxLangSamples.Items.Add(new LangSampleName("afr", "Afrikaans"));
            cbxLangSamples.Items.Add(new LangSampleName("alb", "Albanian"));
            cbxLangSamples.Items.Add(new LangSampleName("ara", "Arabic"));
            cbxLangSamples.Items.Add(new LangSampleName("azj-CYR", "Azerbaijani (Cyrillic script)"));
            cbxLangSamples.Items.Add(new LangSampleName("azj-LAT", "Azerbaijani (Latin script)"));
            cbxLangSamples.Items.Add(new LangSampleName("bsq", "Basque"));
            cbxLangSamples.Items.Add(new LangSampleName("bre", "Breton"));
            cbxLangSamples.Items.Add(new LangSampleName("cat", "Catalan"));
            cbxLangSamples.Items.Add(new LangSampleName("ceb", "Cebuano"));
            cbxLangSamples.Items.Add(new LangSampleName("ces", "Czech"));
            cbxLangSamples.Items.Add(new LangSampleName("cha", "Chamorro"));
            cbxLangSamples.Items.Add(new LangSampleName("cic", "Chickasaw"));
            cbxLangSamples.Items.Add(new LangSampleName("chr", "Cherokee"));
            cbxLangSamples.Items.Add(new LangSampleName("cos", "Corsican"));
            cbxLangSamples.Items.Add(new LangSampleName("cym", "Welsh"));
            cbxLangSamples.Items.Add(new LangSampleName("dan", "Danish"));
            cbxLangSamples.Items.Add(new LangSampleName("dut", "Dutch"));
            cbxLangSamples.Items.Add(new LangSampleName("ike", "Eastern Inuktitut"));
            cbxLangSamples.Items.Add(new LangSampleName("eng", "English"));
            cbxLangSamples.Items.Add(new LangSampleName("eng-IPA", "English (IPA)"));
            cbxLangSamples.Items.Add(new LangSampleName("eng-Shavian", "Engish (Shavian)"));
            cbxLangSamples.Items.Add(new LangSampleName("eng-TolkRunes", "Engish (Tolkienian runes)"));
            cbxLangSamples.Items.Add(new LangSampleName("epo", "Esperanto"));
            cbxLangSamples.Items.Add(new LangSampleName("est", "Estonian"));
            cbxLangSamples.Items.Add(new LangSampleName("fao", "Faeroese"));
            cbxLangSamples.Items.Add(new LangSampleName("fin", "Finnish"));
            cbxLangSamples.Items.Add(new LangSampleName("fra", "French"));
            cbxLangSamples.Items.Add(new LangSampleName("fry", "Frisian"));
            cbxLangSamples.Items.Add(new LangSampleName("glc", "Galician"));
            cbxLangSamples.Items.Add(new LangSampleName("deu", "German"));
            cbxLangSamples.Items.Add(new LangSampleName("kal", "Greenlandic Inuktitut"));
            cbxLangSamples.Items.Add(new LangSampleName("ell", "Greek"));
            cbxLangSamples.Items.Add(new LangSampleName("grk", "Greek (Ancient)"));
            cbxLangSamples.Items.Add(new LangSampleName("heb", "Hebrew"));
            cbxLangSamples.Items.Add(new LangSampleName("hun", "Hungarian"));
            cbxLangSamples.Items.Add(new LangSampleName("ice", "Icelandic"));
            cbxLangSamples.Items.Add(new LangSampleName("gle", "Irish Gaelic"));
            cbxLangSamples.Items.Add(new LangSampleName("ita", "Italian"));
            cbxLangSamples.Items.Add(new LangSampleName("kaz", "Kazakh"));
            cbxLangSamples.Items.Add(new LangSampleName("lao", "Lao"));
            cbxLangSamples.Items.Add(new LangSampleName("lat", "Latin"));
            cbxLangSamples.Items.Add(new LangSampleName("lav", "Latvian"));
            cbxLangSamples.Items.Add(new LangSampleName("lit", "Lithuanian"));
            cbxLangSamples.Items.Add(new LangSampleName("ltz", "Luxemburgian"));
            cbxLangSamples.Items.Add(new LangSampleName("may", "Malay"));
            cbxLangSamples.Items.Add(new LangSampleName("may-ARA", "Malay (Arabic script)"));
            cbxLangSamples.Items.Add(new LangSampleName("mlt", "Maltese"));
            cbxLangSamples.Items.Add(new LangSampleName("nor", "Norwegian"));
            cbxLangSamples.Items.Add(new LangSampleName("per", "Persian"));
            cbxLangSamples.Items.Add(new LangSampleName("pol", "Polish"));
            cbxLangSamples.Items.Add(new LangSampleName("por", "Portuguese"));
            cbxLangSamples.Items.Add(new LangSampleName("rom", "Romanian"));
            cbxLangSamples.Items.Add(new LangSampleName("rus", "Russian"));
            cbxLangSamples.Items.Add(new LangSampleName("srd", "Sardinian"));
            cbxLangSamples.Items.Add(new LangSampleName("gla", "Scottish Gaelic"));
            cbxLangSamples.Items.Add(new LangSampleName("src-CYR", "Serbo-Croatian (Cyrillic script)"));
            cbxLangSamples.Items.Add(new LangSampleName("src-LAT", "Serbo-Croatian (Latin script)"));
            cbxLangSamples.Items.Add(new LangSampleName("slk", "Slovak"));
            cbxLangSamples.Items.Add(new LangSampleName("slv", "Slovenian"));
            cbxLangSamples.Items.Add(new LangSampleName("spa", "Spanish"));
            cbxLangSamples.Items.Add(new LangSampleName("swa", "Swahili"));
            cbxLangSamples.Items.Add(new LangSampleName("csw", "Swampy Cree"));
            cbxLangSamples.Items.Add(new LangSampleName("sve", "Swedish"));
            cbxLangSamples.Items.Add(new LangSampleName("tzg-LAT", "Tamazight (Latin script)"));
            cbxLangSamples.Items.Add(new LangSampleName("tzg-TIF", "Tamazight (Tifinagh script)"));
            cbxLangSamples.Items.Add(new LangSampleName("tai", "Thai"));
            cbxLangSamples.Items.Add(new LangSampleName("tgl", "Tagalog"));
            cbxLangSamples.Items.Add(new LangSampleName("tgl-BAY", "Tagalog (Baybayin script)"));
            cbxLangSamples.Items.Add(new LangSampleName("tur", "Turkish"));
            cbxLangSamples.Items.Add(new LangSampleName("ukr", "Ukrainian"));
            cbxLangSamples.Items.Add(new LangSampleName("vai", "Vai"));
            cbxLangSamples.Items.Add(new LangSampleName("vie", "Vietnamese"));
            cbxLangSamples.Items.Add(new LangSampleName("yid", "Yiddish"));
            cbxLangSamples.Items.Add(new LangSampleName("zul", "Zulu"));
        }

        /// <summary>
        /// The style list must be rebuilt before the refresh, because refreshSamplesBox reads the
        /// selected style of the current family.
        /// </summary>
        private void cbxFontFamilies_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillStyleBox();
            refreshSamplesBox();
        }

        private void cbxSizes_SelectedIndexChanged(object sender, EventArgs e)
        {
            refreshSamplesBox();
        }

        private void refreshSamplesBox()
        {
            // Needs a selected family and a selected style. The style cast below indexes with
            // SelectedIndex directly, so that index must not be -1.
            string name      = cbxFontFamilies.SelectedItem.ToString();

            float sz;
            // With no size selected (-1), the preview keeps its current size instead of taking a
            // list value.
            sz=cbxSizes.SelectedIndex==-1 ? txtSamples.Font.Size : Convert.ToSingle(cbxSizes.SelectedItem);

            FontStyle fs      = ((FontStyleStruct)cbxStyle.Items[cbxStyle.SelectedIndex]).fs;
            
            // The new Font becomes the working choice that btnOkay_Click hands to the editor.
            txtSamples.Font   = new Font(name, sz, fs);

            // data directory
            string dataDirectory = string.Empty;
            try
            {
                // Under a ClickOnce deployment the sample files come from its data directory.
                // Outside one, CurrentDeployment throws InvalidDeploymentException, which sends
                // control to the catch branch.
                dataDirectory = System.Deployment.Application.ApplicationDeployment.CurrentDeployment.DataDirectory;            
            }
            catch(InvalidDeploymentException)
            {
            // development environment
                dataDirectory = Application.StartupPath.Substring(0, Application.StartupPath.Length - 10 ); // remove "/bin/debug"
            }
                      
            // An index of -1 and the empty first entry both give an empty code.
            string langCode = (cbxLangSamples.SelectedIndex == -1 ? "" : ((LangSampleName)cbxLangSamples.Items[cbxLangSamples.SelectedIndex]).langCode);

            string sampleFilePath;
            if (langCode.Length == 0)            
            {
                // The general sample file is always shown left-to-right.
                txtSamples.RightToLeft = RightToLeft.No;

                sampleFilePath = string.Format("{0}/DataFiles/ssamples.txt", dataDirectory);            
            }
            else
            {
                // For example, code "heb" reads DataFiles/txtSamp_heb.txt, and the switch below
                // turns on right-to-left layout for it.
                sampleFilePath = string.Format("{0}/DataFiles/txtSamp_{1}.txt", dataDirectory, langCode);

                switch(langCode)
                {
                    case "ara":
                    case "may-ARA":
                    case "heb":
                    case "per":
                    case "yid":
                        txtSamples.RightToLeft = RightToLeft.Yes;
                        break;

                    default:
                        txtSamples.RightToLeft = RightToLeft.No;
                        break;
                }
            }
            
            // The whole file is read as UTF-8 and replaces the sample text on every refresh,
            // including refreshes caused only by a style or size change.
            txtSamples.Text = File.ReadAllText(sampleFilePath, Encoding.UTF8);            
        }

        private void fillStyleBox()
        {
            // The list is rebuilt for each family so that it offers only the styles that family
            // supports. Combined styles are never listed.
            cbxStyle.Items.Clear();

            FontFamily ff = new FontFamily(cbxFontFamilies.SelectedItem.ToString());

            if (ff.IsStyleAvailable(FontStyle.Regular))
            {
                FontStyleStruct tmp = new FontStyleStruct();
                tmp.styleName = "normal";
                tmp.fs        = FontStyle.Regular;
                cbxStyle.Items.Add(tmp);
            }
            if (ff.IsStyleAvailable(FontStyle.Bold))
            {
                FontStyleStruct tmp = new FontStyleStruct();                
                tmp.styleName = "bold";
                tmp.fs        = FontStyle.Bold;
                cbxStyle.Items.Add(tmp);
            }
            if (ff.IsStyleAvailable(FontStyle.Italic))
            {
                FontStyleStruct tmp = new FontStyleStruct();                
                tmp.styleName = "italic";
                tmp.fs        = FontStyle.Italic;
                cbxStyle.Items.Add(tmp);
            }
            // The family is needed only for the style probes above, so it is disposed before the
            // selection step.
            ff.Dispose();

            // Picks the entry equal to the current style. A style the family lacks, or a combined
            // style such as Bold|Italic, matches none, and the first entry (normal) is picked.
            for (int i = 0; i < cbxStyle.Items.Count; i++)
                if (txtSamples.Font.Style == ((FontStyleStruct)cbxStyle.Items[i]).fs)
                {
                    // Selecting fires cbxStyle_SelectedIndexChanged, which refreshes the preview.
                    // The caller, cbxFontFamilies_SelectedIndexChanged, then refreshes it a second
                    // time.
                    cbxStyle.SelectedIndex = i;
                    return;
                }
            cbxStyle.SelectedIndex = 0;
        }

        private void cbxStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            refreshSamplesBox();
        }

        private void btnOkay_Click(object sender, EventArgs e)
        {
            // Hands the preview's Font object itself to the editor just before the dialog closes.
            Program.mainForm.uTxtEditor.Font = txtSamples.Font;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Leaves the editor's font as it was, since only the preview box was changed.
            this.Close();
        }

        private bool notExcludedFont(string name)
        {
            // Names are matched exactly and case-sensitively. The four names listed are left out
            // of the family list, and any other name is kept.
            switch(name)
            {
                case "Marlett":
                case "Symbol":
                case "Webdings":
                case "Wingdings":
                    return false;

                default:
                    return true;
            }
        }

        /// <summary>
        /// The preview text and its reading direction both depend on the chosen language, so this
        /// needs a full refresh.
        /// </summary>
        private void cbxLangSamples_SelectedIndexChanged(object sender, EventArgs e)
        {
            refreshSamplesBox();
        }
    }
}
