/// <summary>
/// Holds the string keys for blackboard entries as shared constants.
/// </summary>
public class BBDefine
{
    public const string BBKEY_MOVEFINISH = "MoveFinish";
    public const string BBKEY_ActiveAction = "ActiveAction";
    public const string BBKEY_AIState = "AIState";
}
