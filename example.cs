/*
 * Builds a two-step workflow, copies it, and prints the copy's current step and its step count.
 */
#:project src
using PelbeFen;

SMWorkFlow wf = new SMWorkFlow();
wf.Actions.Add(new SMWorkFlowAction { State = SMWorkFlowActionState.Executed });
wf.Actions.Add(new SMWorkFlowAction { State = SMWorkFlowActionState.Perform });
SMWorkFlow copy = new SMWorkFlow(wf);
System.Console.WriteLine($"current step {copy.CurrentAction()} of {copy.Actions.Count}");
