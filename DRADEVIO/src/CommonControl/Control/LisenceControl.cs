using System;
using DRADEVIO.CommonControl.Access;

namespace DRADEVIO.CommonControl.Control
{
    /// <summary>
    /// The licence check: the product runs while its licence is registered, or for the trial
    /// days counted from the install date that the installer records.
    /// </summary>
    public class LisenceControl
    {
        /// <summary>
        /// Length of the trial in days.
        /// </summary>
        private const int m_conTrialDays = 14;

        private LisenceCommon m_LisenceCommon = new LisenceCommon();

        /// <summary>
        /// True when the licence is registered: the install code holds this product's ID.
        /// </summary>
        public bool IsRegisterd()
        {
            return m_LisenceCommon.InstallCode == m_LisenceCommon.GetApplicationId();
        }

        /// <summary>
        /// Trial days left counting today; 0 or less once the trial is over or without an
        /// install date.
        /// </summary>
        public int CalcRemainTrialDays()
        {
            DateTime? installDate = m_LisenceCommon.InstallDate;
            return installDate.HasValue ? m_conTrialDays - (DateTime.Today - installDate.Value.Date).Days : 0;
        }

        /// <summary>
        /// Returns when the licence is registered or the trial runs.
        /// </summary>
        /// <exception cref="InvalidLisenceException">Another product's install code, or no install date.</exception>
        /// <exception cref="OutOfDateTrialException">The trial is over.</exception>
        public void ValidateLisence()
        {
            if (IsRegisterd())
            {
                return;
            }
            if (m_LisenceCommon.InstallCode != null || !m_LisenceCommon.InstallDate.HasValue)
            {
                throw new InvalidLisenceException();
            }
            if (CalcRemainTrialDays() <= 0)
            {
                throw new OutOfDateTrialException();
            }
        }
    }

    /// <summary>
    /// The trial is over and no licence is registered.
    /// </summary>
    public class OutOfDateTrialException : Exception
    {
    }

    /// <summary>
    /// The stored licence data belong to no licence or trial of this product.
    /// </summary>
    public class InvalidLisenceException : Exception
    {
    }
}
