/*
 * Builds wizard page entries and dialog records from a list of custom dialogs and a map from page
 * position to predefined dialog. GetWizardPagesList walks every position up to the dialog count,
 * taking mapped positions as predefined and filling the rest from the custom list in order.
 * GetDialogList wraps each custom dialog's callbacks and per-product strings. Both only read the
 * fields set in the constructor.
 */
using System.Collections.Generic;

using VmSetupWizardTypes.Interfaces;
using VmSetupWizardTypes.Global;
using VmSetupWizardTypes.Enums;
namespace VmSetupWizardDialogEngineLib
{
    public class VmDialogProcessor
    {
        private List<ICustomDialog> m_lstCustomDialog;
        private int m_nProductCount;
        private int m_nDialogCount;
        /// <summary>
        /// Keys are zero-based page positions; a position with no key is filled by the next custom
        /// dialog.
        /// </summary>
        private Dictionary<int, VmPredefinedDialog> m_dialogMapping;

        /// <summary>
        /// Constructor
        /// </summary>
        public VmDialogProcessor(List<ICustomDialog> lstCustomDialog, int nDialogCount, int nProductCount, Dictionary<int, VmPredefinedDialog> dialogMapping)
        {
            this.m_lstCustomDialog = lstCustomDialog;
            this.m_nDialogCount = nDialogCount;
            this.m_nProductCount = nProductCount;
            this.m_dialogMapping = dialogMapping;
        }

        /// <summary>
        /// Gets the List of Wizard pages.
        /// </summary>
        /// <returns> a List of Wizard Pages </returns>
        public List<VmWizardPageInfo> GetWizardPagesList()
        {
            List<VmWizardPageInfo> dialogpages = new List<VmWizardPageInfo>();
            VmWizardPageInfo pageInfo = null;
            // Cursor into the custom list; it advances only on unmapped positions. With a dialog
            // count of 3 and a map of {1: X}, position 0 takes custom[0], 1 is X and 2 takes
            // custom[1].
            int i = 0;
            for (int j = 0; j < this.m_nDialogCount; ++j)
            {
                pageInfo = new VmWizardPageInfo();
                VmPredefinedDialog nPredefinedDialog = 0;
                if (!this.m_dialogMapping.TryGetValue(j, out nPredefinedDialog))
                {
                    // The custom list needs at least as many entries as unmapped positions, or the
                    // list indexer throws ArgumentOutOfRangeException.
                    pageInfo.Page = this.m_lstCustomDialog[i].GetWizardPage();
                    pageInfo.IsPredefinedDialog = false;
                    ++i;
                }

                else
                {
                    // It is a predefined dialog
                    pageInfo.IsPredefinedDialog = true;
                    pageInfo.PredefinedDialogId = (int)nPredefinedDialog;
                }

                dialogpages.Add(pageInfo);
            }
            
            return dialogpages;
        }

        /// <summary>
        /// Gets the list of dialogs
        /// </summary>
        /// <returns> a List of dialogs </returns>
        public List<VmDialog> GetDialogList()
        {
            List<VmDialog> dialoglist = new List<VmDialog>();

            VmDialog tempVmDialog;

            foreach (ICustomDialog customDialog in this.m_lstCustomDialog)
            {
                tempVmDialog = new VmDialog(customDialog.GetWizardPage(),
                    new IsDialogEnabledDelegate(customDialog.IsDialogEnabled),
                    new IsPropertiesValidDelegate(customDialog.IsDialogPropertiesValid),
                    new SetDialogDataDelegate(customDialog.SetDialogData),
                    new GetDialogDataDelegate(customDialog.GetDialogData));
                tempVmDialog.DialogAction = new DialogActionDelegate(customDialog.DialogAction);

                // Holds one string per product index from 0 to the product count minus one; a
                // product count of 0 gives an empty array.
                string[] arrRefProd = new string[this.m_nProductCount];
                for (int i = 0; i < this.m_nProductCount; ++i)
                {
                    arrRefProd[i] = customDialog.GetCustomDialog(i);
                }
                tempVmDialog.Dialogs = arrRefProd;
                dialoglist.Add(tempVmDialog);
            }

            return dialoglist;
        }
    }
}
