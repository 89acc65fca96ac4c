namespace MMLib.BehaviorTree
{
    /// <summary>
    /// A node's state for one working data, kept in MMWorkingData.Context under the node's id.
    /// </summary>
    public interface IMMTreeNodeContext
    {
    }
}
