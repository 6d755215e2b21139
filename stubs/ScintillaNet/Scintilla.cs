// Stand-in for ScintillaNET 2.x, a wrapper of the native Windows Scintilla editor control, which
// no package registry serves and which cannot run under Mono. It keeps only the members that
// Ixrolia Dormemex calls: an editable multi-line text control and the highlighting language
// that a data types file's SCINTILLA entry names (kept, not applied: this control highlights
// nothing).
using System.Windows.Forms;

namespace ScintillaNet
{
    /// <summary>
    /// Editable multi-line text control standing in for the Scintilla editor.
    /// </summary>
    public class Scintilla : TextBox
    {
        private readonly ConfigurationManager _ConfigurationManager = new ConfigurationManager();

        public Scintilla()
        {
            Multiline = true;
            AcceptsTab = true;
            WordWrap = false;
            ScrollBars = ScrollBars.Both;
            Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9.75F);
        }

        /// <summary>
        /// Editor configuration: the highlighting language.
        /// </summary>
        public ConfigurationManager ConfigurationManager
        {
            get { return _ConfigurationManager; }
        }
    }

    /// <summary>
    /// Holds the name of the highlighting language given to the editor.
    /// </summary>
    public class ConfigurationManager
    {
        public string Language { get; set; }
    }
}
