namespace Ixtelin.Synapse3.SensitivityPollingRateModel
{
    /// <summary>
    /// A profile's sensitivity and polling rate; MouseProfile only creates it.
    /// </summary>
    public class SensitivityPollingRateModel : Ixtelin.Synapse3.Common.ObservableObjectModel
    {
    }
}
