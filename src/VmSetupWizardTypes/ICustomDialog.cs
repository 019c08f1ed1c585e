namespace VmSetupWizardTypes.Interfaces
{
    /// <summary>
    /// A custom dialog that the setup hands in.
    /// </summary>
    public interface ICustomDialog
    {
        /// <summary>
        /// Called by both GetWizardPagesList and GetDialogList, so it may run more than once.
        /// </summary>
        object GetWizardPage();
        bool IsDialogEnabled();
        bool IsDialogPropertiesValid();
        void SetDialogData();
        void GetDialogData();
        void DialogAction();

        /// <summary>
        /// Gets the dialog's name in the given product.
        /// </summary>
        string GetCustomDialog(int nProductIndex);
    }
}
