namespace SmartAttendantConsole {
    using System.Windows.Forms;

    public partial class PromptFrm : Form {
        private System.ComponentModel.Container components = null;
    }
}
