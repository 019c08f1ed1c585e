namespace VmSetupWizardTypes.Global
{
    /// <summary>
    /// Each is bound to one ICustomDialog instance method by GetDialogList.
    /// </summary>
    public delegate bool IsDialogEnabledDelegate();
    public delegate bool IsPropertiesValidDelegate();
    public delegate void SetDialogDataDelegate();
    public delegate void GetDialogDataDelegate();
    public delegate void DialogActionDelegate();

    /// <summary>
    /// A page of the wizard: a custom page or a predefined dialog id.
    /// </summary>
    public class VmWizardPageInfo
    {
        /// <summary>
        /// Stays null for predefined pages, while PredefinedDialogId stays 0 for custom ones; check
        /// IsPredefinedDialog first.
        /// </summary>
        public object Page { get; set; }
        public bool IsPredefinedDialog { get; set; }
        public int PredefinedDialogId { get; set; }
    }

    /// <summary>
    /// A custom dialog as the setup calls it.
    /// </summary>
    public class VmDialog
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public VmDialog(object page, IsDialogEnabledDelegate isDialogEnabled, IsPropertiesValidDelegate isPropertiesValid, SetDialogDataDelegate setDialogData, GetDialogDataDelegate getDialogData)
        {
            // Delegates are stored as given; no null check is made.
            this.Page = page;
            this.IsDialogEnabled = isDialogEnabled;
            this.IsPropertiesValid = isPropertiesValid;
            this.SetDialogData = setDialogData;
            this.GetDialogData = getDialogData;
        }

        public object Page { get; private set; }
        public IsDialogEnabledDelegate IsDialogEnabled { get; private set; }
        public IsPropertiesValidDelegate IsPropertiesValid { get; private set; }
        public SetDialogDataDelegate SetDialogData { get; private set; }
        public GetDialogDataDelegate GetDialogData { get; private set; }
        /// <summary>
        /// Not set by the constructor, so it stays null until assigned.
        /// </summary>
        public DialogActionDelegate DialogAction { get; set; }

        /// <summary>
        /// The dialog's name for each product.
        /// </summary>
        public string[] Dialogs { get; set; }
    }
}
