namespace Ixtelin.Synapse3.ButtonGroupModel
{
    /// <summary>
    /// One group of button assignments, read from ButtonAssignmentList.txt.
    /// </summary>
    public class ButtonGroup : Ixtelin.Synapse3.Common.ObservableObjectModel
    {
    }
}
