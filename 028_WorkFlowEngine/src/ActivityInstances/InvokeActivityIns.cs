/*
 * Turns an invoke activity into generated code, choosing by portType among CRUD, WorkFlow,
 * Formula, retrieve, create, update, delete and alert templates from the instance's codeSyntax
 * table. Most branches join the activity's parameters into comma lists and declare output
 * variables that the shared paramList does not yet hold. They run the text through the instance's
 * interpreter, ProcessCondition or EqualityConvertor, then write it to the instance's writer. A
 * portType that matches no case writes nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using WorkFlowDefinition;
using WorkFlowDefinition.Process;
using WorkFlowDefinition.Process.Activities;


namespace WorkFlowEngine.ActivityInstances
{
    public class InvokeActivityIns : ActivityIns
    {
        public InvokeActivityIns(WorkFlowIns wfIns, Activity Activity)
            : base(wfIns, Activity)
        { }

        public override void Execute()
        {
            myWFIns.FindVariable(((InvokeActivity)myActivity).inputVariable);
            
            switch (((InvokeActivity)myActivity).portType)
            {
                case "CRUD":
                    string inputParamscrud = "";
                    string variablesDeclarcrud = "";
                    // crud1 gives the head of the call. Each input adds an interpreted crud2
                    // expansion with no separator added here, and each output appends ",name
                    // output".
                    string sp_Insert1 = myWFIns.codeSyntax["crud1"].ToString().Replace("$$ActivityName$$", myActivity.Name);
                    foreach (ParamPart param in ((InvokeActivity)myActivity).inputParams)
                    {
                        inputParamscrud += myWFIns.interpreter(myWFIns.codeSyntax["crud2"].ToString().Replace("$$ActivityName$$", myActivity.Name).Replace("$$parameter$$", param.Name));
                    }
                    foreach (ParamPart param in ((InvokeActivity)myActivity).outputParams)
                    {
                        inputParamscrud = inputParamscrud + "," + param.Name + " output";
                        if (!myWFIns.paramList.Contains(param.Name.Trim()))
                        {
                            myWFIns.paramList.Add(param.Name.Trim());
                            // New output variables are declared before the call, as in the
                            // WorkFlow case.
                            variablesDeclarcrud = variablesDeclarcrud + "declare " + param.Name + " " + param.Type + "\r\n";
                        }
                    }
                    // This drops the first character of the argument list. For example, a call
                    // with no inputs and output @r gives ",@r output", which becomes "@r output".
                    if (inputParamscrud.Length != 0)
                    {
                        inputParamscrud = inputParamscrud.Remove(0, 1);
                    }
                    myWFIns.sr.Write(myWFIns.interpreter(variablesDeclarcrud));
                    myWFIns.sr.WriteLine(sp_Insert1 + " " + inputParamscrud + myWFIns.codeSyntax["crud3"]);
                    break;
                case "WorkFlow":
                    string inputParams = "";
                    string outputParams = "";
                    string sp_WFDeclare = "";
                    string sp_InputWF = "";
                    string sp_OutputWF = "";
                    string general_declare = "";


                    foreach (ParamPart param in ((InvokeActivity)myActivity).inputParams)
                    {
                        // For example, inputs @a and @b give ",@a,@b". That text fills
                        // workFlowInputParam, and the result then goes through ProcessCondition.
                        inputParams = inputParams + "," + param.Name;
                    }
                    sp_InputWF = myWFIns.ProcessCondition(myWFIns.codeSyntax["workFlowInputParam"].ToString().Replace("$$inputParameter$$", inputParams));

                    foreach (ParamPart param in ((InvokeActivity)myActivity).outputParams)
                    {
                        // outputParams keeps growing, and sp_OutputWF is rebuilt from the whole
                        // list on each pass, so after the loop it holds every output. With no
                        // outputs it stays empty.
                        outputParams = outputParams + "," + myWFIns.codeSyntax["atOperator"].ToString() + myWFIns.ProcessCondition(param.Name).TrimStart() + " " + myWFIns.codeSyntax["optionalOutput"].ToString();
                        sp_OutputWF = myWFIns.codeSyntax["workFlowOutputParam"].ToString().Replace("$$outputParameter$$", outputParams);
                        if (!myWFIns.paramList.Contains(param.Name.Trim()))
                        {
                            myWFIns.paramList.Add(param.Name.Trim());
                            general_declare = general_declare + "declare " + param.Name + " " + param.Type + "\r\n";
                        }
                    }
                    // The header is written once the loop above has gathered the declarations
                    // of new output variables, which go before the call.
                    myWFIns.sr.Write(myWFIns.interpreter(myWFIns.codeSyntax["workFlow"].ToString().Replace("$$paramDeclare$$", general_declare).Replace("$$ActivityName$$", myActivity.Name)));
                    // The input part comes first and the output part follows. The first character
                    // of the joined text is removed when the text is not empty, and the result is
                    // written after a space and before workFlowEnd.
                    sp_WFDeclare = sp_InputWF + sp_OutputWF;
                    if (sp_WFDeclare.Length != 0)
                    {
                        sp_WFDeclare = sp_WFDeclare.Remove(0, 1);
                    }
                    myWFIns.sr.WriteLine(" " + sp_WFDeclare + myWFIns.codeSyntax["workFlowEnd"].ToString());
                    break;
                // Inputs and then outputs are declared through FormulaWithParams, skipping names
                // already in paramList, so a name used both ways is declared once. A trailing
                // space is appended to each name.
                case "Formula":
                    foreach (ParamPart param in ((InvokeActivity)myActivity).inputParams)
                    {
                        if (!myWFIns.paramList.Contains(param.Name.Trim()))
                        {
                            myWFIns.paramList.Add(param.Name.Trim());
                            myWFIns.sr.WriteLine(myWFIns.interpreter(myWFIns.codeSyntax["FormulaWithParams"].ToString().Replace("$$partName$$", param.Name + " ").Replace("$$partType$$", param.Type)));
                        }
                    }
                    foreach (ParamPart param in ((InvokeActivity)myActivity).outputParams)
                    {
                        if (!myWFIns.paramList.Contains(param.Name.Trim()))
                        {
                            myWFIns.paramList.Add(param.Name.Trim());
                            myWFIns.sr.WriteLine(myWFIns.interpreter(myWFIns.codeSyntax["FormulaWithParams"].ToString().Replace("$$partName$$", param.Name + " ").Replace("$$partType$$", param.Type)));
                        }
                    }
                    myWFIns.sr.WriteLine(myWFIns.interpreter(myWFIns.codeSyntax["Formula"].ToString().Replace("$$ActivityName$$", myActivity.Name)));
                    break;
                // Nothing is written unless there are outputs. New outputs are declared first,
                // then one condition text is built from all inputs, and a separate select is
                // emitted for each output field.
                case "R":
                    string whereconditions = "";
                    if (((InvokeActivity)myActivity).outputParams.Count > 0)
                    {
                        for (int j = 0; j < ((InvokeActivity)myActivity).outputParams.Count; j++)
                        {
                            if (!myWFIns.paramList.Contains(((ParamPart)((InvokeActivity)myActivity).outputParams[j]).Name.Trim()))
                            {
                                myWFIns.paramList.Add(((ParamPart)((InvokeActivity)myActivity).outputParams[j]).Name.Trim());
                                myWFIns.sr.WriteLine("\r\n" + myWFIns.interpreter(myWFIns.codeSyntax["RetrieveOutputParams"].ToString().Replace("$$outputParamsName$$", ((ParamPart)((InvokeActivity)myActivity).outputParams[j]).Name + " ").Replace("$$outputParamsType$$", ((ParamPart)((InvokeActivity)myActivity).outputParams[j]).Type) + "\r\n"));
                            }
                        }

                        for (int i = 0; i < ((InvokeActivity)myActivity).inputParams.Count; i++)
                        {
                            whereconditions = whereconditions + myWFIns.EqualityConvertor(((ParamPart)((InvokeActivity)myActivity).inputParams[i]).Name);
                        }

                        for (int i = 0; i < ((InvokeActivity)myActivity).outputParams.Count; i++)
                        {
                            string sp_Select = "";
                            // RetrieveInputParamsFirst carries the conditions.
                            // RetrieveInputParamsSecond is used when there are no inputs and has
                            // no condition slot.
                            if (((InvokeActivity)myActivity).inputParams.Count > 0)
                            {
                                sp_Select = myWFIns.interpreter(myWFIns.codeSyntax["RetrieveInputParamsFirst"].ToString().Replace("$$fieldName(s)$$", ((ParamPart)((InvokeActivity)myActivity).outputParams[i]).bizFieldName).Replace("$$condition(s)$$", whereconditions).Replace("$$bizEntityName$$", ((InvokeActivity)myActivity).bizEntityName).Replace("$$variable$$", ((ParamPart)((InvokeActivity)myActivity).outputParams[i]).Name).Replace("$$outputParamsType$$", ((ParamPart)((InvokeActivity)myActivity).outputParams[i]).Type));
                                // The same nvarchar "string" to "string)" substitution is applied
                                // here to the whole select.
                                if (myWFIns.codeSyntax["nvarchar"].ToString() == "string")
                                {
                                    myWFIns.sr.WriteLine(sp_Select.Replace("string", "string)"));
                                }
                                else
                                { myWFIns.sr.WriteLine(sp_Select); }
                            }
                            else
                            {
                                sp_Select = myWFIns.interpreter(myWFIns.codeSyntax["RetrieveInputParamsSecond"].ToString().Replace("$$fieldName(s)$$", ((ParamPart)((InvokeActivity)myActivity).outputParams[i]).bizFieldName).Replace("$$bizEntityName$$", ((InvokeActivity)myActivity).bizEntityName).Replace("$$variable$$", ((ParamPart)((InvokeActivity)myActivity).outputParams[i]).Name).Replace("$$outputParamsType$$", ((ParamPart)((InvokeActivity)myActivity).outputParams[i]).Type));
                                if (myWFIns.codeSyntax["nvarchar"].ToString() == "string")
                                {
                                    myWFIns.sr.WriteLine(sp_Select.Replace("string", "string)"));
                                }
                                else
                                { myWFIns.sr.WriteLine(sp_Select); }
                            }
                        }
                    }
                    break;
                // Unlike R, this branch builds a single select for all outputs as literal text and
                // declares no variables.
                case "RD":
                    string whereconditionsRD = "";
                    if (((InvokeActivity)myActivity).outputParams.Count > 0)
                    {
                        string sp_SelectWithoutCondition = "";
                        sp_SelectWithoutCondition = "\r\n Select ";
                        // For example, outputs @x on field X and @y on field Y, with entity T,
                        // give "\r\n Select X as [x],Y as [y] FROM T ". Each alias is the variable
                        // name with every "@" removed.
                        for (int i = 0; i < ((InvokeActivity)myActivity).outputParams.Count; i++)
                        {
                            if (i != 0)
                            {
                                sp_SelectWithoutCondition += ",";
                            }
                            sp_SelectWithoutCondition = sp_SelectWithoutCondition + ((ParamPart)((InvokeActivity)myActivity).outputParams[i]).bizFieldName + " as [" + ((ParamPart)((InvokeActivity)myActivity).outputParams[i]).Name.Replace("@", "") + "]";
                        }
                        sp_SelectWithoutCondition = sp_SelectWithoutCondition + " FROM " + ((InvokeActivity)myActivity).bizEntityName+" ";


                        for (int i = 0; i < ((InvokeActivity)myActivity).inputParams.Count; i++)
                        {
                            whereconditionsRD = whereconditionsRD + myWFIns.EqualityConvertor(((ParamPart)((InvokeActivity)myActivity).inputParams[i]).Name);
                        }

                        // The built select fills $$fieldName(s)$$ of RDinputParams together with
                        // the conditions, or of RD when there are no inputs. Neither template goes
                        // through interpreter.
                        if (((InvokeActivity)myActivity).inputParams.Count > 0)
                        {
                            myWFIns.sr.WriteLine(myWFIns.codeSyntax["RDinputParams"].ToString().Replace("$$fieldName(s)$$", sp_SelectWithoutCondition).Replace("$$condition(s)$$", whereconditionsRD).Replace("$$bizEntityName$$", ((InvokeActivity)myActivity).bizEntityName));
                        }
                        else
                        {
                            myWFIns.sr.WriteLine(myWFIns.codeSyntax["RD"].ToString().Replace("$$fieldName(s)$$", sp_SelectWithoutCondition).Replace("$$bizEntityName$$", ((InvokeActivity)myActivity).bizEntityName));
                        }
                    }
                    break;
                // A row is inserted only when there is at least one input.
                case "C":
                    string BizEntityNamesPL = "";
                    string ParamNamesPL = "";
                    string ParamValuesPL = "";
                    if (((InvokeActivity)myActivity).inputParams.Count > 0)
                    {
                        foreach (ParamPart param in ((InvokeActivity)myActivity).inputParams)
                        {
                            BizEntityNamesPL = BizEntityNamesPL + ", " + param.bizFieldName;
                            ParamNamesPL = ParamNamesPL + ", " + param.Name;
                        }
                        // Only the leading comma is removed, so a leading space remains: fields F1
                        // and F2 give " F1, F2".
                        BizEntityNamesPL = BizEntityNamesPL.Remove(0, 1);
                        ParamNamesPL = ParamNamesPL.Remove(0, 1);

                        string sp_CreatePL = "\r\n" + myWFIns.codeSyntax["Insert1"].ToString().Replace( "$$bizEntityName$$", ((InvokeActivity)myActivity).bizEntityName ).Replace( "$$bizEntityParam$$", BizEntityNamesPL);
                        foreach (ParamPart param in ((InvokeActivity)myActivity).inputParams)
                        {
                            // A parameter whose interpreted type is "string" gets its Name
                            // replaced by a quoting expression, so @n becomes "'" +@n + "'". The
                            // assignment changes the ParamPart itself, so the quoted form stays on
                            // the activity's definition after this call.
                            if (myWFIns.interpreter(param.Type) == "string")
                            {
                                param.Name = "\"'\" +" + param.Name + " + \"'\"";
                            }
                            // Each value is prefixed with "\r" and placed into Insert2 with
                            // specialString filled in. The joined list is interpreted as a whole
                            // afterwards.
                            ParamValuesPL += myWFIns.codeSyntax["Insert2"].ToString().Replace("$$value(s)$$", ("\r" + param.Name)).Replace("$$specialString$$", myWFIns.codeSyntax["specialString"].ToString());
                        }

                        ParamValuesPL = myWFIns.interpreter(ParamValuesPL);                        
                        // This strips the first three characters of the interpreted list, and
                        // Remove throws if the list is shorter than that.
                        ParamValuesPL = ParamValuesPL.Remove(0, 3);
                        // The written text is "\r\n", then sp_CreatePL, which starts with its own
                        // "\r\n", then the values, then Insert3 filled with the entity.
                        myWFIns.sr.WriteLine("\r\n" + sp_CreatePL + ParamValuesPL + myWFIns.codeSyntax["Insert3"].ToString().Replace("$$bizEntityName$$", ((InvokeActivity)myActivity).bizEntityName));
                    }
                    break;
                case "U":
                    string update = "";
                    string whereconditionsU = "";
                    int isWherePresent = 0;
                    string spupdateTrue = "", spupdateFalse = "";
                    // Nothing is written when there are no inputs.
                    if (((InvokeActivity)myActivity).inputParams.Count > 0)
                    {
                        foreach (ParamPart param in ((InvokeActivity)myActivity).inputParams)
                        {
                            // Only the exact spellings "Where" and "where" mark a condition. Any
                            // other Type, including "WHERE", makes the parameter a field=name pair
                            // in the set list.
                            if (param.Type == "Where" || param.Type == "where")
                            {
                                isWherePresent = 1;
                                whereconditionsU = whereconditionsU + myWFIns.EqualityConvertor(param.Name);
                            }
                            else
                            {
                                update = update + ", " + param.bizFieldName + "=" + param.Name;
                            }
                        }
                        // Removing the comma leaves a leading space, as in " A=@a, B=@b". If every
                        // input is a condition, update stays empty.
                        if (update.Length != 0)
                        {
                            update = update.Remove(0, 1);
                        }
                        // UpdateFlagTrue takes the conditions and UpdateFlagFalse has none. Either
                        // finished statement goes through EqualityConvertor once more before it is
                        // written.
                        if (isWherePresent == 1)
                        {
                            spupdateTrue = myWFIns.codeSyntax["UpdateFlagTrue"].ToString().Replace("$$bizEntityName$$", ((InvokeActivity)myActivity).bizEntityName).Replace("$$setValue(s)$$", update).Replace("$$condition(s)$$", whereconditionsU);
                            myWFIns.sr.WriteLine(myWFIns.EqualityConvertor(spupdateTrue));
                        }
                        else
                        {
                            spupdateFalse = myWFIns.codeSyntax["UpdateFlagFalse"].ToString().Replace("$$bizEntityName$$", ((InvokeActivity)myActivity).bizEntityName).Replace("$$setValue(s)$$", update);
                            myWFIns.sr.WriteLine(myWFIns.EqualityConvertor(spupdateFalse));
                        }

                    }
                    break;
                case "D":
                    string dcondition = "";
                    string sp_DeleteTrue = "", sp_DeleteFalse = "";
                    foreach (ParamPart param in ((InvokeActivity)myActivity).inputParams)
                    {
                        dcondition = dcondition + myWFIns.EqualityConvertor(param.Name);
                    }
                    // The choice rests on the built text, not on the input count. With no inputs,
                    // or when EqualityConvertor returns empty text for each input, DeleteFlagFalse
                    // is written without a condition.
                    if (dcondition != "")
                    {
                        sp_DeleteTrue = myWFIns.codeSyntax["DeleteFlagTrue"].ToString().Replace("$$bizEntityName$$", ((InvokeActivity)myActivity).bizEntityName).Replace("$$condition(s)$$", dcondition) + "\r\n";
                        myWFIns.sr.WriteLine(sp_DeleteTrue);
                    }
                    else
                    {
                        sp_DeleteFalse = myWFIns.codeSyntax["DeleteFlagFalse"].ToString().Replace("$$bizEntityName$$", ((InvokeActivity)myActivity).bizEntityName) + "\r\n";
                        myWFIns.sr.WriteLine(sp_DeleteFalse);
                    }
                    break;
                case "Alert":
                    // The first input supplies the message in Name and the entity in bizFieldName,
                    // so an alert activity needs at least one input.
                    ParamPart Errparam = (ParamPart)((InvokeActivity)myActivity).inputParams[0];                    
                    // The activity's Name picks the template, and any name other than "True" or
                    // "False" writes nothing. Write is used, so no line break follows.
                    switch (myActivity.Name)
                    {
                        case "True":
                            myWFIns.sr.Write(myWFIns.codeSyntax["AlertFlagTrue"].ToString().Replace("$$AlertErrorMessage$$", Errparam.Name).Replace("$$bizEntityName$$", Errparam.bizFieldName));
                            break;
                        case "False":
                            myWFIns.sr.Write(myWFIns.codeSyntax["AlertFlagFalse"].ToString().Replace("$$AlertMessage$$", Errparam.Name).Replace("$$bizEntityName$$", Errparam.bizFieldName));
                            break;
                    }
                    break;
            }
        }
    }
}
