/*
 * Checks on an MFPInfo: fax transfer is on when its transfer setting is non-null, and box 0's
 * BOXUsed value decides the two box checks.
 */
using DRADEVIO.SortDataModels.Panel;

namespace SortManagerSetting.Utility
{
    public class MFPInfoUtil
    {
        public static bool IsFaxTransfer(MFPInfo info)
        {
            return info.FAXTransferSetting != null;
        }

        public static bool IsFaxTSI(MFPInfo info)
        {
            foreach (BOXInfo box in info.BOXList)
            {
                // Only box 0 with BOXUsed 1 returns true; an empty list gives false.
                if (0 == box.BOXNo && 1 == box.BOXUsed) return true;
            }
            return false;
        }

        public static bool IsUsedForceMemoryByBoxSort(MFPInfo info)
        {
            foreach (BOXInfo box in info.BOXList)
            {
                // A BOXUsed other than 0 or 1 makes both checks false.
                if (0 == box.BOXNo && 0 == box.BOXUsed) return true;
            }
            return false;
        }
    }
}
