namespace VmSetupWizardTypes.Enums
{
    /// <summary>
    /// Id of a predefined dialog, given by the setup host.
    /// </summary>
    public enum VmPredefinedDialog
    {
    }
}
