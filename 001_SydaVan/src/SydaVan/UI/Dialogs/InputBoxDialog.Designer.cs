using System.Windows.Forms;

namespace SydaVan.UI.Dialogs
{
    public class InputBoxDialog : DevComponents.DotNetBar.Office2007Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.TextBox textBoxInput;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label labelForm;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button statusLabel;

        private string _caption;
        private string _prompt;
        private string _inputResponse;
        private string _defaultValue;
        private char[] _charsRestricted;

        public string FormCaption { get => _caption; set => _caption = value; }
        public string FormPrompt { get => _prompt; set => _prompt = value; }
        public string InputResponse { get => _inputResponse; set => _inputResponse = value; }
        public string DefaultValue { get => _defaultValue; set => _defaultValue = value; }
        public char[] RestrictedCharacters { get => _charsRestricted; set => _charsRestricted = value; }
    }
}
