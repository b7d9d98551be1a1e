using System;
using System.Globalization;
using Microsoft.Win32;

namespace DRADEVIO.CommonControl.Access
{
    /// <summary>
    /// Install data of the product, kept beside the licence keys in
    /// HKEY_CURRENT_USER\Software\SYVOZA JALNEVO\SYVOZA JALNEVO 仕分け名人: the edition, the day of
    /// installation (start of the trial) and the install code, which holds the application ID
    /// once the licence is registered and is removed when it is unregistered.
    /// </summary>
    public class LisenceCommon
    {
        private const string m_conStrKey = @"Software\SYVOZA JALNEVO\SYVOZA JALNEVO 仕分け名人";
        private const string m_conProduct = "ApplicationProduct";
        private const string m_conInstallDate = "InstallDate";
        private const string m_conInstallCode = "InstallCode";
        private const string m_conDateFormat = "yyyy/MM/dd HH:mm:ss";
        /// <summary>
        /// Application ID of this product at the licence server; "SMC-V2UPG" is its upgrade key.
        /// </summary>
        private const string m_conApplicationId = "SMC";

        public EnumApplicationProduct GetApplicationProduct()
        {
            object value = Read(m_conProduct);
            return value == null ? EnumApplicationProduct.SortManager : (EnumApplicationProduct)Convert.ToInt32(value);
        }

        public void SetApplicationProduct(EnumApplicationProduct product)
        {
            Write(m_conProduct, (int)product);
        }

        public string GetApplicationId()
        {
            return m_conApplicationId;
        }

        /// <summary>
        /// Day of installation; null until the installer sets it.
        /// </summary>
        public DateTime? InstallDate
        {
            get
            {
                string value = (string)Read(m_conInstallDate);
                return value == null ? (DateTime?)null : DateTime.ParseExact(value, m_conDateFormat, CultureInfo.InvariantCulture);
            }
            set { Write(m_conInstallDate, value.HasValue ? value.Value.ToString(m_conDateFormat, CultureInfo.InvariantCulture) : null); }
        }

        /// <summary>
        /// Application ID stored at registration; null removes it.
        /// </summary>
        public string InstallCode
        {
            get { return (string)Read(m_conInstallCode); }
            set { Write(m_conInstallCode, value); }
        }

        private static object Read(string valueName)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(m_conStrKey, false))
            {
                return key == null ? null : key.GetValue(valueName);
            }
        }

        private static void Write(string valueName, object value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(m_conStrKey))
            {
                if (value == null)
                {
                    key.DeleteValue(valueName, false);
                }
                else
                {
                    key.SetValue(valueName, value);
                }
            }
        }
    }
}
