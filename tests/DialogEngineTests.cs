/*
 * Checks how VmDialogProcessor places custom dialogs among predefined ids in the page list, that
 * each VmDialog's delegates call back into the ICustomDialog it was built from, and how the static
 * property store handles a repeated key and an unknown key. TestDialog makes each call observable:
 * its name picks its answers, and its public log records which data and action calls reached it
 * and in what order.
 */
using System.Collections.Generic;
using VmSetupWizardDialogEngineLib;
using VmSetupWizardTypes.Enums;
using VmSetupWizardTypes.Global;
using VmSetupWizardTypes.Interfaces;
using Xunit;

public class DialogEngineTests
{
    /// <summary>
    /// A custom dialog that answers by its name and logs its calls.
    /// </summary>
    private class TestDialog : ICustomDialog
    {
        private string m_strName;
        /// <summary>
        /// Each call appends a token, so "set;get;" proves SetDialogData ran before GetDialogData
        /// on that instance.
        /// </summary>
        public string m_strLog = string.Empty;

        public TestDialog(string strName)
        {
            this.m_strName = strName;
        }

        public object GetWizardPage() { return this.m_strName + "Page"; }
        /// <summary>
        /// Only "A" is enabled and only "B" has valid properties, so a delegate bound to the wrong
        /// dialog fails the assertions.
        /// </summary>
        public bool IsDialogEnabled() { return this.m_strName == "A"; }
        public bool IsDialogPropertiesValid() { return this.m_strName == "B"; }
        public void SetDialogData() { this.m_strLog += "set;"; }
        public void GetDialogData() { this.m_strLog += "get;"; }
        public void DialogAction() { this.m_strLog += "action;"; }
        public string GetCustomDialog(int nProductIndex) { return this.m_strName + nProductIndex; }
    }

    [Fact]
    public void PagesPutCustomDialogsWhereTheMapLeavesRoom()
    {
        // Positions 1 and 3 are mapped, so the two custom dialogs fill the free positions 0 and 2
        // in list order, and the mapped pages have a null Page.
        Dictionary<int, VmPredefinedDialog> dialogMapping = new Dictionary<int, VmPredefinedDialog>
        {
            { 1, (VmPredefinedDialog)7 },
            { 3, (VmPredefinedDialog)9 },
        };
        VmDialogProcessor processor = new VmDialogProcessor(new List<ICustomDialog> { new TestDialog("A"), new TestDialog("B") }, 4, 1, dialogMapping);

        List<VmWizardPageInfo> pages = processor.GetWizardPagesList();

        Assert.Equal(new object[] { "APage", null, "BPage", null }, pages.ConvertAll(p => p.Page).ToArray());
        Assert.Equal(new[] { false, true, false, true }, pages.ConvertAll(p => p.IsPredefinedDialog).ToArray());
        Assert.Equal(7, pages[1].PredefinedDialogId);
        Assert.Equal(9, pages[3].PredefinedDialogId);
    }

    [Fact]
    public void DialogsCallTheirOwnCustomDialog()
    {
        TestDialog a = new TestDialog("A");
        TestDialog b = new TestDialog("B");
        // An empty map leaves every position to custom dialogs; with 2 as the third argument each
        // Dialogs array holds names for product indexes 0 and 1.
        VmDialogProcessor processor = new VmDialogProcessor(new List<ICustomDialog> { a, b }, 2, 2, new Dictionary<int, VmPredefinedDialog>());

        List<VmDialog> dialogs = processor.GetDialogList();

        Assert.Equal("APage", dialogs[0].Page);
        Assert.True(dialogs[0].IsDialogEnabled());
        Assert.False(dialogs[0].IsPropertiesValid());
        Assert.False(dialogs[1].IsDialogEnabled());
        Assert.True(dialogs[1].IsPropertiesValid());
        dialogs[0].SetDialogData();
        dialogs[0].GetDialogData();
        // Only the second dialog gets an action, so b's log has no set or get and a's log has no
        // action.
        dialogs[1].DialogAction();
        Assert.Equal("set;get;", a.m_strLog);
        Assert.Equal("action;", b.m_strLog);
        Assert.Equal(new[] { "A0", "A1" }, dialogs[0].Dialogs);
        Assert.Equal(new[] { "B0", "B1" }, dialogs[1].Dialogs);
    }

    [Fact]
    public void PropertyAddReplacesAndUnknownKeyIsEmpty()
    {
        // The store is static and shared, so this test uses its own key names; the second Add
        // replaces the first value instead of failing or keeping it.
        VmPropertyHandler.Add("TestFolder", "/a");
        VmPropertyHandler.Add("TestFolder", "/b");

        Assert.Equal("/b", VmPropertyHandler.Get("TestFolder"));
        Assert.Equal(string.Empty, VmPropertyHandler.Get("TestNeverAdded"));
    }
}
