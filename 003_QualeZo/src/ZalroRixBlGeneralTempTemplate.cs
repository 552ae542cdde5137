/*
 * Generates the source of a business-layer class, BlGeneral, with one method,
 * GetByBindingNavigator, which forwards four positional values to DPLayer.Get. The constructors
 * build a SystemDic through CaltaVio.FactorySystemDictionary from the arguments they receive. Run
 * writes the class to BlGeneral.cs under a given folder in three Write calls: the header, the
 * method and the closing braces. RunExe writes the same three pieces into an EXEWorkSpace and
 * returns its OutputCode, or a three-item error list on failure.
 */
using System;
using System.Collections;
using CodeModifierLib;
namespace QualeZo
{
    public class ZalroRixBlGeneralTempTemplate
    {
        //------------------Method of loading System Dictionary-------------------
        CaltaVio.SystemDic SysDic;                  //Creating instance from SystemDic object
        SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView;
        System.Collections.ArrayList[] factorySettingsData;
        // Constructor
        public ZalroRixBlGeneralTempTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, System.Collections.ArrayList[] factorySettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            // Each overload forwards its arguments to the matching GetSysDic overload, and only
            // the first two are stored.
            CaltaVio.FactorySystemDictionary factory = new CaltaVio.FactorySystemDictionary();
            SysDic = factory.GetSysDic(treeView, factorySettingsData);
        }
        // Constructor
        public ZalroRixBlGeneralTempTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, System.Collections.ArrayList[] factorySettingsData, System.Collections.ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            CaltaVio.FactorySystemDictionary factory = new CaltaVio.FactorySystemDictionary();
            SysDic = factory.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);
        }

        // Constructor
        public ZalroRixBlGeneralTempTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, System.Collections.ArrayList[] factorySettingsData, System.Collections.ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm, System.Collections.ArrayList ProjectInfo, System.Collections.ArrayList executorSettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            CaltaVio.FactorySystemDictionary factory = new CaltaVio.FactorySystemDictionary();
            SysDic = factory.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);
        }

        //-------------------Executable Methods---------------------------------

        public void Run(string generation_path_to_go)
        {
            //---------EditablePart: INSERT any changes you want in the structure bellow inorder to generate/update your Business Layer methods and functionlities ------------------
            generation_path_to_go += @"\";
            // A backslash is appended first, so folder "out" gives "out\BlGeneral.cs".
            WorkSpace ws2 = new WorkSpace(generation_path_to_go + "BlGeneral.cs");

            // This opens the namespace and class without closing them, so the later Writes must
            // follow in this order for the braces to balance.
            ws2.Write(@"using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DataAccessProvider;
namespace BLProvider
{
    public class BlGeneral
    {");
            #region GetByBindingNavigator

            // The emitted method pairs paramValues by position with @TableName, @ColIDName, @ID
            // and @StepMode, typed NVarChar(100), NVarChar(100), BigInt and Int, with size 0 for
            // the two numeric types. Callers must therefore pass the four values in that order.
            ws2.Write(@"
        public DataSet GetByBindingNavigator(params object[] paramValues)
        {
            DataSet ds = new DataSet();
            SqlDbType[] paramTypes = new SqlDbType[] { SqlDbType.NVarChar, SqlDbType.NVarChar, SqlDbType.BigInt, SqlDbType.Int };
            int[] paramSizes = new int[] { 100, 100, 0, 0 };
            string[] paramNames = new string[] { ""@TableName"", ""@ColIDName"", ""@ID"", ""@StepMode"" };
            DPLayer dp = new DPLayer();
            ds = dp.Get(""CCC_GetByBindingNavigator"", ""ErrorMessages"", paramNames, paramTypes, paramSizes, paramValues);
            return ds;
        }");

            #endregion
            // Closes the class and the namespace opened by the first Write.
            ws2.Write(@"
    }
}
");
            // Not reached if any Write throws, because Run has no try block.
            ws2.Close();
        }
        // EXE method

        public System.Collections.ArrayList RunExe()
        {
            EXEWorkSpace ws2 = new EXEWorkSpace();
            try
            {
                ws2.StartNewWorkSpace("BlGeneral.cs");

                ws2.Write(@"using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DataAccessProvider;
namespace BLProvider
{
    public class BlGeneral
    {");
                #region GetByBindingNavigator

                // These are the same three pieces Run writes, in the same order, so an edit to one
                // copy does not reach the other.
                ws2.Write(@"
        public DataSet GetByBindingNavigator(params object[] paramValues)
        {
            DataSet ds = new DataSet();
            SqlDbType[] paramTypes = new SqlDbType[] { SqlDbType.NVarChar, SqlDbType.NVarChar, SqlDbType.BigInt, SqlDbType.Int };
            int[] paramSizes = new int[] { 100, 100, 0, 0 };
            string[] paramNames = new string[] { ""@TableName"", ""@ColIDName"", ""@ID"", ""@StepMode"" };
            DPLayer dp = new DPLayer();
            ds = dp.Get(""CCC_GetByBindingNavigator"", ""ErrorMessages"", paramNames, paramTypes, paramSizes, paramValues);
            return ds;
        }");

                #endregion
                ws2.Write(@"
    }
}
");
                ws2.Close();
            }
            catch (Exception ex)
            {
                // On failure the caller gets the marker string, the message and the stack trace in
                // place of generated code.
                ArrayList ex_lst = new ArrayList();
                ex_lst.Add("#$* Exception Occured *$#");
                ex_lst.Add(ex.Message);
                ex_lst.Add(ex.StackTrace);
                return ex_lst;
            }
            return ws2.OutputCode;
        }
    }
}
