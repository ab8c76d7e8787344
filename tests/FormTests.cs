using System.Reflection;
using System.Windows.Forms;
using WelteRel;
using Xunit;
using ZenroRia.hstForm;

namespace Tests
{
    /// <summary>The dialogs of hstForm, shown on the test's display (xvfb-run).</summary>
    public class FormTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void TheOutputModeDialogWithoutDataOffersNothingToEditAndCancelJustCloses()
        {
            lanveVexCCtrl ctrl = new lanveVexCCtrl();
            lanveVexCConfig.COutputWigetProperties param = ctrl.m_localCfg.OutputWigetProperties;
            YLHstFrmCalModeModify frm = new YLHstFrmCalModeModify(ref ctrl, 0);
            frm.Show();
            Application.DoEvents();
            Assert.False(Field<CheckBox>(frm, "cbSSpeed").CanSelect);
            Assert.False(Field<TextBox>(frm, "txtSSpeed").CanSelect);
            Field<Button>(frm, "btnCancel").PerformClick();
            Assert.True(frm.IsDisposed);
            Assert.Same(param, ctrl.m_localCfg.OutputWigetProperties);
        }
    }
}
