/*
 * Carries a profile name, which the tests expect MouseProfile to show as ProfileNameLocal.
 */
namespace Ixtelin.Synapse3.Contract.Common
{
    public class Profile
    {
        public string Name { get; set; }
    }
}
