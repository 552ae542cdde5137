/*
 * Static jobs that AppHost calls by name, each returning the text a test checks. The write jobs
 * start an EXEWorkSpace named DataBase.Sql, have Engine.Write generate a process into it with
 * SQLcommonFile.xml, close it and return the first output. The query jobs call Handle on a process
 * name, then FindInvokeActs and/or FindWorkFlowActs, and only then read the getters, joining their
 * arrays with commas and the answers with line breaks.
 */
using System;
using CodeModifierLib;
using WorkFlowEngine;

namespace Tests.WorkFlowEngine
{
    /// <summary>Jobs run in the program folder (see AppHost); each returns the text to check.</summary>
    public static class WorkflowJobs
    {
        public static string WriteSaveOrder()
        {
            return Write("SaveOrder");
        }

        public static string WriteCloseOrder()
        {
            return Write("CloseOrder");
        }

        static string Write(string process)
        {
            EXEWorkSpace ws = new EXEWorkSpace();
            ws.StartNewWorkSpace("DataBase.Sql");
            new Engine().Write(ws, process, "SQLcommonFile.xml");
            ws.Close();
            return (string)ws.OutputCode[0];
        }

        public static string QuerySaveOrder()
        {
            Engine e = new Engine();
            e.Handle("SaveOrder");
            // Both Find calls run before any getter. SetTotal and NotifyLine select a single
            // step's parameters by name.
            e.FindInvokeActs();
            e.FindWorkFlowActs();
            return string.Join("\n", new string[] {
                e.GetSPName(),
                string.Join(",", e.GetSPParamNames()),
                string.Join(",", e.GetSPParamTypes()),
                string.Join(",", e.GetSPParamBizFields()),
                string.Join(",", e.GetInvokeActNames()),
                string.Join(",", e.GetInvokeActPortTypes()),
                string.Join(",", e.GetInvokeActBizEntities()),
                string.Join(",", e.GetInvokeActInputParamsNames("SetTotal")),
                string.Join(",", e.GetInvokeActInputParamsTypes("SetTotal")),
                string.Join(",", e.GetWorkFlowActNames()),
                string.Join(",", e.GetWorkFlowActOutputParamsNames("NotifyLine")),
                e.GetInvokeActInputParamsNames("NoSuchStep") == null ? "null" : "found" });
        }

        public static string QueryCloseOrder()
        {
            Engine e = new Engine();
            e.Handle("CloseOrder");
            // Only workflow call names are asked for here, so FindWorkFlowActs is the only Find
            // call.
            e.FindWorkFlowActs();
            return string.Join(",", e.GetWorkFlowActNames());
        }

        public static string RewriteAfterHandle()
        {
            new Engine().Handle("CloseOrder");
            // Handle reads Processes/<name>.xml under the program folder, and this line writes
            // that same file back unchanged.
            string path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Processes", "CloseOrder.xml");
            System.IO.File.WriteAllText(path, System.IO.File.ReadAllText(path));
            return "rewritten";
        }

        public static string HandleMissingProcess()
        {
            // This job returns "read" only if Handle does not throw; for a missing file, Handle's
            // exception ends the job instead.
            new Engine().Handle("NoSuchProcess");
            return "read";
        }
    }
}
