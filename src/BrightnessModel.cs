namespace Ixtelin.Synapse3.BrightnessModel
{
    /// <summary>
    /// A profile's brightness; MouseProfile only creates it.
    /// </summary>
    public class BrightnessModel : Ixtelin.Synapse3.Common.ObservableObjectModel
    {
    }
}
