/*
 * Carries a device name; the example and tests assign one as the current device.
 */
namespace Ixtelin.Synapse3.Contract.Common
{
    public class Device
    {
        public string Name { get; set; }
    }
}
