/*
 * Carries one step's index, name, enabled flag and class text. The constructor sets the index and
 * name, and the enabled flag and class text keep their defaults until set.
 */
namespace ZALDAREX.ConfigUtility.Types
{
    public class StepInfo
    {
        private int iStepIndex;

        public int StepIndex
        {
            get { return iStepIndex; }
            set { iStepIndex = value; }
        }

        /// <summary>
        /// Steps start enabled, so a caller must set StepEnabled to false to turn one off.
        /// </summary>
        private bool bStepEnabled = true;

        public bool StepEnabled
        {
            get { return bStepEnabled; }
            set { bStepEnabled = value; }
        }

        private string sStepName = string.Empty;

        public string StepName
        {
            get { return sStepName; }
            set { sStepName = value; }
        }

        private string sClass = string.Empty;

        public string StepClass
        {
            get { return sClass; }
            set { sClass = value; }
        }

        public StepInfo(int pStepIndex, string pStepName)
        {
            iStepIndex = pStepIndex;
            sStepName = pStepName;
        }
    }
}
