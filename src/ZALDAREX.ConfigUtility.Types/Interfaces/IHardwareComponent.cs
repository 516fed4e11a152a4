/*
 * Contract for a hardware component that carries an FQDD string and returns a description from
 * getDesc.
 */
namespace ZALDAREX.ConfigUtility.Types
{
    public interface IHardwareComponent
    {
        string FQDD
        {
            get;
            set;
        }
        string getDesc();
    }
}
