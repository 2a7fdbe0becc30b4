namespace Ixtelin.Synapse3.Model.LightingModel
{
    /// <summary>
    /// A profile's lighting; MouseProfile only creates it.
    /// </summary>
    public class LightingModel : Ixtelin.Synapse3.Common.ObservableObjectModel
    {
    }
}
