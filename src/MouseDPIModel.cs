namespace Ixtelin.Synapse3.MouseDPI
{
    /// <summary>
    /// A profile's sensitivity (DPI) settings; MouseProfile only creates it.
    /// </summary>
    public class MouseDPIModel : Ixtelin.Synapse3.Common.ObservableObjectModel
    {
    }
}
