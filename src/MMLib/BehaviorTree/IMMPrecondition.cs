namespace MMLib.BehaviorTree
{
    /// <summary>
    /// This is the Precondition interface definition.
    /// </summary>
    public interface IMMPrecondition
    {
        /// <summary>
        /// Method that is called during behavior tree tick(s).  This is used to check certain conditions to see if we
        /// should move onto executing the next behaviors.
        /// </summary>
        /// <param name="workingData">the MMBehaviors working memory, so it is availevle inside the Evaluate function</param>
        /// <returns>true if it allows execution to continue to the next nodes linked to it; otherwise, returns false.</returns>
        bool Evaluate(MMWorkingData workingData);
    }
}
