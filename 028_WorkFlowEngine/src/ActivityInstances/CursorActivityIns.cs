/*
 * Generates a cursor loop for a cursor activity by filling templates from the workflow instance's
 * codeSyntax table and writing them to the instance's writer. Execute writes a method header and
 * declares each output variable not yet in the instance's paramList. It then opens the cursor over
 * the output fields and assigns the fetched values. Each child activity writes its own code next,
 * and the cursor is closed last. With no output parameters, only the header and the children's
 * code are written.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using WorkFlowDefinition;
using WorkFlowDefinition.Process;
using WorkFlowDefinition.Process.Activities;

namespace WorkFlowEngine.ActivityInstances
{
    public class CursorActivityIns : StructuredActivityIns
    {
        public CursorActivityIns(WorkFlowIns wfIns, Activity Activity)
            : base(wfIns, Activity)
        { }

        public override void Execute()
        {
            string condition = "";
            string bizEntityName = "";
            string varType = "";
            string param = "";
            // The header is written even when no cursor follows.
            myWFIns.sr.WriteLine("\r\n" + myWFIns.codeSyntax["methodDeclaration"].ToString() + "\r\n");

            if (((CursorActivity)myActivity).outputParams.Count > 0)
            {
                foreach (ParamPart input in ((CursorActivity)myActivity).inputParams)
                {
                    condition += myWFIns.ProcessCondition(input.Name);
                }

                // For example, outputs @a on field A and @b on field B give bizEntityName
                // "[A],[B]" and param "@a,@b" once the leading commas are removed below. paramList
                // lives on the workflow instance and is shared with other activities, so a
                // variable declared earlier is not declared again.
                foreach (ParamPart output in ((CursorActivity)myActivity).outputParams)
                {
                    if (!myWFIns.paramList.Contains(output.Name.Trim()))
                    {
                        myWFIns.paramList.Add(output.Name.Trim());
                        myWFIns.sr.WriteLine("\r\n" + myWFIns.interpreter(myWFIns.codeSyntax["cursorDeclare"].ToString().Replace("$$paramName$$", output.Name).Replace("$$paramType$$", output.Type) + "\r\n"));
                    }
                    varType = varType + myWFIns.interpreter(myWFIns.codeSyntax["cursorDeclare"].ToString().Replace("$$paramName$$", output.Name).Replace("$$paramType$$", output.Type) + "\r\n");
                    bizEntityName = bizEntityName + ",[" + output.bizFieldName + "]";
                    param = param + "," + output.Name ;
                }
                // This cannot fail, because the block only runs with at least one output, so both
                // strings start with a comma.
                bizEntityName = bizEntityName.Remove(0, 1);
                param = param.Remove(0, 1);

                // With inputs, cursorFirst receives the condition text built from
                // ProcessCondition; without inputs, cursorSecond has no condition slot. In both,
                // "$$lessThan$$" becomes "<" after interpretation.
                if (((CursorActivity)myActivity).inputParams.Count > 0)
                {
                    myWFIns.sr.WriteLine(myWFIns.interpreter(myWFIns.codeSyntax["cursorFirst"].ToString().Replace("$$ActivityName$$", myActivity.Name).Replace("$$fieldName(s)$$", bizEntityName).Replace("$$tableName(s)$$", ((CursorActivity)myActivity).from).Replace("$$condition(s)$$", condition).Replace("$$variableName(s)$$", param)).Replace("$$lessThan$$", "<"));
                }
                else
                {
                    myWFIns.sr.WriteLine(myWFIns.interpreter(myWFIns.codeSyntax["cursorSecond"].ToString().Replace("$$ActivityName$$", myActivity.Name).Replace("$$fieldName(s)$$", bizEntityName).Replace("$$tableName(s)$$", ((CursorActivity)myActivity).from).Replace("$$variableName(s)$$", param) + "\r\n").Replace("$$lessThan$$", "<"));
                }
                foreach (ParamPart output in ((CursorActivity)myActivity).outputParams)
                {
                    string assignment = myWFIns.interpreter(myWFIns.codeSyntax["variableAssignment"].ToString().Replace( "$$paramName$$", output.Name).Replace("$$paramType$$", output.Type));
                        // When nvarchar maps to "string", every "string" in the assignment becomes
                        // "string)".
                        if (myWFIns.codeSyntax["nvarchar"].ToString() == "string")
                        {
                            myWFIns.sr.WriteLine(assignment.Replace("string", "string)"));
                        }
                        else
                        { myWFIns.sr.WriteLine(assignment); }
                                 }

            }

            // The children run between the cursor opening and cursorLast, so their code lands
            // inside the loop.
            foreach (Activity childActivity in ((CursorActivity)myActivity).activities)
            {
                LaunchChildActivity(childActivity);
            }

            // cursorLast reuses the param list built above.
            if (((CursorActivity)myActivity).outputParams.Count > 0)
            {
                myWFIns.sr.WriteLine(myWFIns.interpreter(myWFIns.codeSyntax["cursorLast"].ToString().Replace("$$ActivityName$$", myActivity.Name).Replace("$$variableName(s)$$", param)+ "\r\n"));
            }
        }
    }
}
