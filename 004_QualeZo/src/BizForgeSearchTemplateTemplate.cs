/*
 * Helpers that size a grid of search controls at three per row, map the type names used in the
 * system dictionary to C# type keywords, and find another form in the dictionary that has the same
 * name and is a genuine data form. FormExsist and GetRelatedForm run the same search over
 * sysDic.Forms: the first returns a flag and the second returns the form it found. Both rely on
 * TrueFormType to accept a form only by the kinds of its views. GetRelatedFormType uses
 * GetRelatedForm and then classifies the form it found.
 */
using System;

using SystemDictionary;
using CodeModifierLib;
using System.CodeDom.Compiler;
using ProgressForms;
using CaltaVio;


namespace QualeZo
{
    public partial class BizForgeSearchTemplateTemplate
    {
        /// <summary>
        /// Returns a two-element array: index 0 holds the row count and index 1 holds the control
        /// count.
        /// </summary>
        private int[] GetRadControlsRowsNum(double searchCriteriasNum)
        {
            double RadControlNumberInRow = 3;
            int controlsRowsCount;
            // The row count is rounded up so that a partly filled last row still counts. For
            // example, 7 criteria give Ceiling(7/3) = 3 rows and the array [3, 7], while 6
            // criteria give exactly 2 rows.
            controlsRowsCount = Convert.ToInt32(Math.Ceiling(searchCriteriasNum / RadControlNumberInRow));
            int radControlsNumber = Convert.ToInt32(searchCriteriasNum);
            int[] rowsAndControlsNum = new int[2];
            rowsAndControlsNum[0] = controlsRowsCount;
            rowsAndControlsNum[1] = radControlsNumber;
            return rowsAndControlsNum;
        }

        /// <summary>
        /// convert sytem dictionaty data type (string) to valid C# sytem type
        /// </summary>
        /// <param name="datatype"></param>
        /// <returns></returns>
        private string GetSystemDataType2(string datatype)
        {
            // The two arrays are matched by position. Several dictionary types map to one C# type:
            // Integer and SmallInteger both become int, and Date and Time both become DateTime.
            string[] sysDataType = new string[9]{"Integer","SmallInteger","BigInteger","DateTime","Date","Time","Float","String","bit"};
            string[] csDataType = new string[9] { "int", "int", "long", "DateTime", "DateTime", "DateTime", "double", "string", "bool" };
            // The lookup is exact and case-sensitive, so "Bit" does not match "bit". An unknown
            // name makes IndexOf return -1, and indexing with -1 throws IndexOutOfRangeException.
            return csDataType[Array.IndexOf(sysDataType,datatype)];
        }

        /// <summary>
        /// check if there is another form with the same name
        /// </summary>
        /// <param name="sysDic"></param>
        /// <param name="frm"></param>
        /// <returns></returns>
        private bool FormExsist(CaltaVio.SystemDic sysDic, Form frm)
        {
            for (int i=0;i<sysDic.Forms.Count;i++)
            {
                // The form itself is skipped so that it never counts as its own duplicate. Among
                // several same-named forms, the first one in list order decides the result.
                if (!frm.Equals(sysDic.Forms[i]))
                {
                    if (frm.Name == sysDic.Forms[i].Name)
                    {
                        //check form type
                        if (TrueFormType(sysDic.Forms[i]))
                        {
                            return true;
                        }
                        
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// check if form is real form that interact with forge (if form is data type or master detail that contain 'master' and 'detail') 
        /// </summary>
        /// <param name="frm"></param>
        /// <returns></returns>
        private bool TrueFormType(Form frm)
        {
            // A form qualifies in two cases: it has exactly one view of type Data, or it has
            // exactly two views, one Master and one Detail, in either order. Forms with any other
            // number of views return false.
            if (frm.Views.Count == 1)
            {
                if (frm.Views[0].Type == "Data")
                {
                    return true;

                }
            }
            if (frm.Views.Count == 2)
            {
                if ((frm.Views[0].Type == "Master" && frm.Views[1].Type == "Detail") || (frm.Views[1].Type == "Master" && frm.Views[0].Type == "Detail"))
                {
                    return true;
                }
            }
            return false;
        
        }

        /// <summary>
        /// get form exsist with same name
        /// </summary>
        /// <param name="sysDic"></param>
        /// <param name="frm"></param>
        /// <returns></returns>
        private Form GetRelatedForm(CaltaVio.SystemDic sysDic, Form frm)
        {
            for (int i = 0; i < sysDic.Forms.Count; i++)
            {
                if (!frm.Equals(sysDic.Forms[i]))
                {
                    if (frm.Name == sysDic.Forms[i].Name)
                    {
                        //check form type
                        if (TrueFormType(sysDic.Forms[i]))
                        {
                            // Returns the first same-named form that passes TrueFormType, or null
                            // if none does.
                            return sysDic.Forms[i];
                        }

                    }
                }
            }
            return null;
        }

        /// <summary>
        /// get form data source type
        /// </summary>
        /// <param name="sysDic"></param>
        /// <param name="form"></param>
        /// <returns></returns>
        private string GetRelatedFormType(CaltaVio.SystemDic sysDic, Form form)
        {
            // The form returned here has already passed TrueFormType, so the checks below repeat
            // those rules to give the label "Data" or "MasterDetail". The result is an empty
            // string when no related form exists.
            Form frm = GetRelatedForm(sysDic, form);
            if (frm != null)
            {

                if (frm.Views.Count == 1)
                {
                    if (frm.Views[0].Type == "Data")
                    {
                        return "Data";

                    }
                }
                if (frm.Views.Count == 2)
                {
                    if ((frm.Views[0].Type == "Master" && frm.Views[1].Type == "Detail") || (frm.Views[1].Type == "Master" && frm.Views[0].Type == "Detail"))
                    {
                        return "MasterDetail";
                    }
                    else
                    {
                        return "";
                    }
                }
                else
                {
                    return "";
                }
            }
            else
            {
                return "";
            }
        }

        private void CalculateControlPosition(ref int ltrLC, ref int ltrFC, ref int controlsRowsCount)
        {
        }
    }
}
