/*
 * Implements ITrigger with an empty body and adds no members.
 */
using FensaVel.AISystem.FSM;

public class TriggerEnemyClean : ITrigger
{

}
