using System;
using System.CodeDom.Compiler;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.CSharp;
using Tests.SystemDictionary;
using Xunit;

namespace Tests.Templates
{
    // The QualeZo templates on a system dictionary read from the Firebird database.
    public class QualeZoTests
    {
        [Fact]
        public void GeneratesTheApplicationFromTheDictionary()
        {
            string output;
            int rc = AppHost.Run("023_SystemDictionary", "Tests.Templates.QualeZoJobs", "Generate", out output);
            Assert.True(rc == 0, output);
            Assert.DoesNotContain("FAILED", output);
            // The database script, the entities' stored procedures and the workflow ones.
            Assert.Contains("CREATE TABLE [dbo].[Customer]", output);
            Assert.Contains("CREATE TABLE [dbo].[Order]", output);
            Assert.Contains("/*#DataBase.Sql#*/", output);
            // A seed row with an empty number (Bob's Discount) inserts NULL there.
            Assert.Contains("2,N'Bob',\r\n0,NULL)", output);
            Assert.Contains("CREATE PROCEDURE NotifyCustomer", output);
            Assert.Contains("CREATE PROCEDURE SendMail", output);
            // The BL classes, the forms, the start page, the permissions scripts and classes, the reports.
            foreach (string file in new[] { "BLCustomer.cs", "BLOrder.cs", "NavigationForm.cs", "Navigator.cs", "MainFrm.cs", "Login.cs",
                "PermissionsSPs.sql", "BLUsers.cs", "BLRoles.cs", "BLUsersRoles.cs", "BLRolesPermissions.cs", "Sales.mrt", "Sales_Chart.mrt", "OrderForm.mrt", "SalesForm.cs", "Resources.resx" })
                Assert.Contains("file " + file + " ", output);
            // The data provider on the template settings' database, the permissions of commands and menus, the web form with its menu.
            Assert.Contains("\"Data Source=localhost;Initial Catalog=Shop;Integrated Security=true;", output);
            Assert.Contains(@"""Data Source=localhost\\SQLEXPRESS;Initial Catalog=Shop;Integrated Security=true;", output);
            Assert.Contains("'Add Orders')", output);
            Assert.Contains("'Open','Orders View')", output);
            Assert.Contains("<title>Orders</title>", output);
            Assert.Contains("Menu1_1 = new Array(\" Orders \",\"OrderForm.aspx\"", output);
            Assert.Contains("<StiText Top=\"1.8\" Text=\"Sales report\"", output);
            // The web form's timer offers minute 00 and Now picks it; Today sets the current year.
            Assert.Contains("for (var intLoop = 0; intLoop < 60; intLoop++)", output);
            Assert.Contains("document.all.minute.selectedIndex = now.getMinutes();", output);
            Assert.Contains("document.all.year.selectedIndex =today.year - 1900;", output);
            // A card report grouped on a column name without '_' parts is written, and the data
            // report of a form with two views puts the second view's field on a row of its own.
            Assert.Contains("file Sales_Card.mrt ", output);
            Assert.Contains("Name=\"txtParam1_0\" ClientRectangle=\"0.5,4.4,4.5,2\"", output);
            // Its title band reaches down to the bottom of that last, 2 cm row.
            Assert.Contains("Name=\"ReportTitleBand1\" ClientRectangle=\"0,0.4,19,6.4\"", output);
            // The master report of a form with two Master views names the second view's boxes apart from the first's.
            Assert.Contains("Name=\"txtParam1_0\" ClientRectangle=\"9.8,0.2,4.5,2\"", output);
            // The report form: a filter on a field that is not its entity's main field, after one on the main field,
            // gets its combo box filled and its argument in the report call.
            Assert.Contains("BLCustomer bl1 = new BLCustomer();\r\n\t\tds = bl1.GetAllDiscount();", output);
            Assert.Contains(" cmbName.SelectedValue.ToString()\r\n ,  ((System.Data.DataRowView)(cmbDiscount.SelectedItem)).Row.ItemArray[0].ToString()", output);
            // The search page keeps each visitor's results in the visitor's session, not under one shared key.
            Assert.Contains("ds = (DataSet)Session[\"grdResult_DataSet\"];", output);
            foreach (string ran in new[] { "ZalroRixStoredProceduresTemplate", "ZalroRixStoredProcedures4Template", "ZalroRixStoredProcedures5Template" })
                Assert.Contains("ran " + ran + " 1 errors 0", output);
            // A related view whose entity's first two fields both point to Customer: a comma after each lookup column and
            // an alias of its own for each join; a bi-directional link with a point: As before the populate procedure's body.
            Assert.Contains(" Customer0.[Name] As [FromID0]\n ,  [Transfer].[FromID]\n ,  Customer1.[Name] As [ToID0]", output);
            Assert.Contains("[Customer] Customer1 on Customer1.[ID] = [Transfer].[ToID]", output);
            Assert.Contains("CREATE PROCEDURE GetPopulateCustomerTransfers @Name nvarchar(50)\nAs\nSelect", output);
            // Saving on OrderForm refreshes an open TransferTree, whose lookup points to OrderForm's Customer view; deleting a
            // root node of the tree removes that node, not every root.
            Assert.Contains("if (child is TransferTree)", output);
            Assert.Contains("{trvData.Nodes.Remove(SelectedTreeNode);}", output);
            // The selection form (written last) of a form with two Selection views and a Search view compiles.
            CompilerParameters cp = new CompilerParameters(new[] { "System.dll", "System.Data.dll", "System.Drawing.dll", "System.Windows.Forms.dll", "System.Xml.dll" });
            cp.GenerateInMemory = true;
            CompilerResults cr = new CSharpCodeProvider().CompileAssemblyFromSource(cp, output.Substring(output.LastIndexOf("using System;")),
                "namespace BLProvider { public class BLProductCategories { public System.Data.DataSet GetAllContractsAndDetailsByCustomerIdPickView(long id) { System.Data.DataSet ds = new System.Data.DataSet();"
                + " ds.Tables.Add(\"عقود البيع\").Columns.Add(\"ID\", typeof(long)); ds.Tables[0].Columns.Add(\"Name\"); ds.Tables.Add().Columns.Add(\"ID\", typeof(long)); ds.Tables[1].Columns.Add(\"FromID\", typeof(long)); return ds; } } }");
            Assert.False(cr.Errors.HasErrors, cr.Errors.Count > 0 ? cr.Errors[0].ToString() : "");
            Form pick = (Form)Activator.CreateInstance(cr.CompiledAssembly.GetType("WinUI.PickForm"));
            pick.Show();
            // Its Load relates master and detail rows before renaming their columns, then gives the picked list the detail
            // columns, once; deleting two selected items removes both.
            ListView to = (ListView)pick.GetType().GetField("listVewTo", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pick);
            Assert.Equal(2, to.Columns.Count);
            to.Items.Add("1").Selected = true;
            to.Items.Add("2").Selected = true;
            pick.GetType().GetMethod("btnDelete_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pick, new object[] { null, EventArgs.Empty });
            Assert.Equal(0, to.Items.Count);
            pick.Dispose();
            // The flat button (written just before the selection form) lays out its caption 6 pixels under the centred image.
            int end = output.LastIndexOf("using System;"), start = output.LastIndexOf("using System;", end - 1);
            cr = new CSharpCodeProvider().CompileAssemblyFromSource(cp, output.Substring(start, end - start), "namespace WinUI { class Theme { public static System.Drawing.Color FrmColor1; } }");
            Assert.False(cr.Errors.HasErrors, cr.Errors.Count > 0 ? cr.Errors[0].ToString() : "");
            Control button = (Control)Activator.CreateInstance(cr.CompiledAssembly.GetType("NavigationControls.NoBorderFlatButton"));
            button.PerformLayout();
            Assert.Equal(button.Controls["image"].Bottom + 6, button.Controls["text"].Top);
        }
    }
}
