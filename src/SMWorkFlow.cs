/*
 * Keeps a workflow's note, text and ordered actions, bound to a LorleRex held in SM. The copying
 * constructor picks an SM, clears the list, then rebuilds it through Assign. Assign makes a new
 * action from each source action, pointing it at this SM and numbering it by position.
 * CurrentAction finds the first action still waiting to be performed.
 */
using System.Collections.Generic;

namespace PelbeFen;

public class SMWorkFlow
{
    public LorleRex                      SM;

    #region "POST member variables"

    public List<SMWorkFlowAction> Actions   { get { return actions; } }
    public string                 Note      { get; set; }
    public string                 Text      { get; set; }
    #endregion
    
    public SMWorkFlow(LorleRex _SM = null)
    {
        SM = LorleRex.CurrentOrNew(_SM);
        InitializeInstance();
    }

    public SMWorkFlow(SMWorkFlow _OtherInstance, LorleRex _SM = null)
    {
        // Without an explicit SM, the copy uses the source's SM.
        if (_SM == null)
            _SM = _OtherInstance.SM;
        SM = LorleRex.CurrentOrNew(_SM);
        InitializeInstance();
        Assign(_OtherInstance);
    }

    public void InitializeInstance()
    {
        Clear();
    }

    public void Assign(SMWorkFlow _OtherInstance)
    {
        Note = _OtherInstance.Note;
        Text = _OtherInstance.Text;
        // Clearing first keeps a repeated Assign from appending to old actions.
        actions.Clear();
        for (int i = 0; i < _OtherInstance.Actions.Count; i++)
        {
            SMWorkFlowAction WFA = new SMWorkFlowAction(_OtherInstance.Actions[i]);
            WFA.SM = SM;
            // Indexes are renumbered 0, 1, 2… by list position.
            WFA.Index = i;
            actions.Add(WFA);
        }
    } // Assign

    public void Clear()
    {
        actions.Clear();
    }

    /// <summary>
    /// Returns the first Perform index, else -1; states None, Perform, Perform give 1.
    /// </summary>
    public int CurrentAction()
    {
        int i = 0;
        int rslt = -1;
        while (rslt<0 && i < actions.Count)
        {
            if (actions[i].State == SMWorkFlowActionState.Perform)
                rslt = i;
            i++;
        }
        return rslt;
    }

    #region "Member variables"
    private List<SMWorkFlowAction> actions = new List<SMWorkFlowAction>();

    #endregion
    
} // class SMWorkFlow

#region enum SMWorkFlowActionState
public enum SMWorkFlowActionState
{
    None,
    Perform,    // ready to perform
    Executed
}
#endregion
