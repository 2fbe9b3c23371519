/*
 * Holds one workflow step's context, position and state; the copy constructor takes all three
 * fields.
 */
namespace PelbeFen;

public class SMWorkFlowAction
{
    public LorleRex              SM;
    public int                   Index;
    public SMWorkFlowActionState State;

    public SMWorkFlowAction(LorleRex _SM = null)
    {
        // A null argument binds the step to the single shared context, which is created on first
        // use.
        SM = LorleRex.CurrentOrNew(_SM);
    }

    public SMWorkFlowAction(SMWorkFlowAction _OtherInstance)
    {
        SM    = _OtherInstance.SM;
        Index = _OtherInstance.Index;
        State = _OtherInstance.State;
    }

} // class SMWorkFlowAction
