// Stand-in for DevExpress.XtraEditors, which no registry here serves: only what
// TestConnection.Designer.cs uses, over plain WinForms controls.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class SimpleButton : Button
    {
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
