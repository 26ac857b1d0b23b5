// Stand-in for the Sunny.UI control library: only the members this project calls. The controls
// are the plain Windows Forms ones; UIEditForm adds OK and Cancel buttons at the form's foot.
using System;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Sunny.UI
{
    public class UIEditForm : Form
    {
        private readonly Button ok = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK };
        private readonly Button cancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel };

        public UIEditForm()
        {
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        protected override void OnLoad(EventArgs e)
        {
            ok.SetBounds(ClientSize.Width - 170, ClientSize.Height - 35, 75, 25);
            cancel.SetBounds(ClientSize.Width - 85, ClientSize.Height - 35, 75, 25);
            ok.Anchor = cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            base.OnLoad(e);
        }
    }

    public class UITabControl : TabControl { }
    public class UITextBox : TextBox { }
    public class UILabel : Label { }
    public class UISymbolButton : Button { }
    public class UICheckBox : CheckBox { }
    public class UIComboBox : ComboBox { }

    /// <summary>The one current config: read from "type name.json" beside the program, else the defaults.</summary>
    public class BaseConfig<TConfig> where TConfig : BaseConfig<TConfig>, new()
    {
        private static TConfig current;

        public static TConfig Current
        {
            get
            {
                if (current == null)
                {
                    var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, typeof(TConfig).Name + ".json");
                    current = File.Exists(file) ? JsonConvert.DeserializeObject<TConfig>(File.ReadAllText(file)) : new TConfig();
                }
                return current;
            }
        }
    }
}
