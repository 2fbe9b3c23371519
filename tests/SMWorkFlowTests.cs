/*
 * xUnit facts on the workflow: context binding, copying that keeps states and text but renumbers
 * and rebinds steps, Clear and Assign replacing steps, and finding the first Perform step.
 */
using PelbeFen;
using Xunit;

public class SMWorkFlowTests
{
    static SMWorkFlow Make(LorleRex _SM, params SMWorkFlowActionState[] _States)
    {
        SMWorkFlow wf = new SMWorkFlow(_SM);
        foreach (SMWorkFlowActionState s in _States)
            wf.Actions.Add(new SMWorkFlowAction(_SM) { State = s, Index = 7 });
        return wf;
    }

    [Fact]
    public void BindsToGivenOrCurrentContext()
    {
        LorleRex sm = new LorleRex();
        Assert.Same(sm, new SMWorkFlow(sm).SM);
        Assert.NotNull(new SMWorkFlow().SM);
        // Two workflows made without a context must share the same lazily created instance.
        Assert.Same(new SMWorkFlow().SM, new SMWorkFlow().SM);
    }

    [Fact]
    public void CopyKeepsStatesRenumbersAndRebinds()
    {
        SMWorkFlow src = Make(new LorleRex(), SMWorkFlowActionState.None, SMWorkFlowActionState.Perform);
        src.Note = "n";
        src.Text = "t";
        LorleRex other = new LorleRex();
        SMWorkFlow copy = new SMWorkFlow(src, other);
        Assert.Equal(SMWorkFlowActionState.Perform, copy.Actions[1].State);
        Assert.Equal(1, copy.Actions[1].Index);
        Assert.Equal("n", copy.Note);
        Assert.Equal("t", copy.Text);
        Assert.Same(other, copy.Actions[0].SM);
        // Copying without a new context keeps the source's context on the copied steps.
        Assert.Same(src.SM, new SMWorkFlow(src).Actions[0].SM);
        copy.Actions.Clear();
        // Clearing the copy leaves the source's two steps, so the copy must own a separate list.
        Assert.Equal(2, src.Actions.Count);
    }

    [Fact]
    public void ClearEmpties()
    {
        SMWorkFlow wf = Make(null, SMWorkFlowActionState.Perform);
        wf.Clear();
        Assert.Empty(wf.Actions);
    }

    [Fact]
    public void AssignReplaces()
    {
        SMWorkFlow src = Make(null, SMWorkFlowActionState.None, SMWorkFlowActionState.Executed);
        SMWorkFlow wf = new SMWorkFlow() { Note = "old" };
        wf.Assign(src);
        wf.Assign(src);
        Assert.Equal(2, wf.Actions.Count);
        Assert.Null(wf.Note);
    }

    [Fact]
    public void CurrentActionIsFirstPerform()
    {
        // Executed, Perform, Perform: the first Perform is at index 1; with no Perform step the
        // result is -1.
        Assert.Equal(1, Make(null, SMWorkFlowActionState.Executed, SMWorkFlowActionState.Perform, SMWorkFlowActionState.Perform).CurrentAction());
        Assert.Equal(-1, Make(null, SMWorkFlowActionState.Executed).CurrentAction());
        Assert.Equal(-1, new SMWorkFlow().CurrentAction());
    }
}
