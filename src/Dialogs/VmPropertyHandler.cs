using System;
using System.Collections.Generic;

namespace VmSetupWizardDialogEngineLib
{
    /// <summary>
    /// Class to persist properties across the .Net and COM world.
    /// </summary>
    public class VmPropertyHandler
    {
        // Dictionary to hold the properties
        static Dictionary<string, string> m_propertyHashTable = null;

        /// <summary>
        /// Adds a new property to the dictionary or if the property already exists
        /// modifies the existing value. This method is called from the .Net world.
        /// </summary>
        /// <param name="strKey">Key of the Property.</param>
        /// <param name="strValue"> Value of the Property.</param>
        public static void Add(string strKey, string strValue)
        {
            // The dictionary is created lazily on the first Add, so Get must tolerate a null
            // table.
            if (m_propertyHashTable == null)
            {
                m_propertyHashTable = new Dictionary<string, string>();
            }

            // Keys use the default ordinal, case-sensitive comparison; a null key throws
            // ArgumentNullException.
            if (false == m_propertyHashTable.ContainsKey(strKey))
            {
                m_propertyHashTable.Add(strKey, strValue);
            }
            else
            {
                m_propertyHashTable[strKey] = strValue;
            }
        }

        /// <summary>
        /// Gets the Value of the Property for the given key. This method can be called
        /// from the .Net or the COM world.
        /// </summary>
        /// <param name="strKey">Key of the Property</param>
        /// <returns> A string containing the Value of the key
        ///           String.Empty if property not found. </returns>
        public static string Get(string strKey)
        {
            string strValue = String.Empty;
            // Before any Add, every lookup returns String.Empty.
            if (null != m_propertyHashTable)
            {
                string value = string.Empty;
                // A missing key and a stored empty value both yield String.Empty, while a stored
                // null comes back as null.
                if(m_propertyHashTable.TryGetValue(strKey, out value))
                {
                    strValue = value;
                }

            }
            return strValue;
        }
    }
}
