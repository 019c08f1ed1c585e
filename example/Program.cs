// Stands in for the setup program that loads the library.
using System;
using System.Collections.Generic;
using VmSetupWizardDialogEngineLib;
using VmSetupWizardTypes.Enums;
using VmSetupWizardTypes.Global;
using VmSetupWizardTypes.Interfaces;

// The folder comes from the first command-line argument, or an empty string when none is given;
// with an empty folder IsDialogPropertiesValid returns false, so "valid: False" is printed.
List<ICustomDialog> lstCustomDialog = new List<ICustomDialog> { new InstallFolderDialog(args.Length > 0 ? args[0] : string.Empty) };
// Keys are page positions and values are predefined dialog ids cast from plain numbers, since the
// enum declares no members. Mapped positions print as predefined dialogs, and the custom page
// takes an unmapped position.
Dictionary<int, VmPredefinedDialog> dialogMapping = new Dictionary<int, VmPredefinedDialog>
{
    { 0, (VmPredefinedDialog)1 },
    { 2, (VmPredefinedDialog)2 },
};
VmDialogProcessor processor = new VmDialogProcessor(lstCustomDialog, 3, 2, dialogMapping);

foreach (VmWizardPageInfo page in processor.GetWizardPagesList())
{
    Console.WriteLine(page.IsPredefinedDialog ? "predefined dialog " + page.PredefinedDialogId : "custom page " + page.Page);
}

// The delegates call back into InstallFolderDialog, and GetDialogData stores the folder under
// "InstallFolder", which the final WriteLine reads back from the shared store.
foreach (VmDialog dialog in processor.GetDialogList())
{
    Console.WriteLine("dialogs: " + string.Join(", ", dialog.Dialogs));
    Console.WriteLine("valid: " + dialog.IsPropertiesValid());
    dialog.GetDialogData();
    dialog.DialogAction();
}

Console.WriteLine("InstallFolder property: " + VmPropertyHandler.Get("InstallFolder"));

/// <summary>
/// The setup's install-folder dialog.
/// </summary>
class InstallFolderDialog : ICustomDialog
{
    private string m_strFolder;

    public InstallFolderDialog(string strFolder)
    {
        this.m_strFolder = strFolder;
    }

    public object GetWizardPage()
    {
        return "InstallFolderPage";
    }

    public bool IsDialogEnabled()
    {
        return true;
    }

    public bool IsDialogPropertiesValid()
    {
        return this.m_strFolder.Length > 0;
    }

    public void SetDialogData()
    {
        // Reads the shared store back into the field; Get returns an empty string for a key never
        // added, so calling this before GetDialogData would clear the folder.
        this.m_strFolder = VmPropertyHandler.Get("InstallFolder");
    }

    public void GetDialogData()
    {
        VmPropertyHandler.Add("InstallFolder", this.m_strFolder);
    }

    public void DialogAction()
    {
        Console.WriteLine("install folder chosen: " + this.m_strFolder);
    }

    public string GetCustomDialog(int nProductIndex)
    {
        // Builds one name per product index, e.g. index 1 gives "InstallFolderDlg_Product1".
        return "InstallFolderDlg_Product" + nProductIndex;
    }
}
