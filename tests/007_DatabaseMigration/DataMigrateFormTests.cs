/*
 * Builds the migration wizard form and the manual migration logic against a SQL Server address
 * where no server is expected to answer, so each server call is checked only to fail with
 * SqlException.
 */
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DatabaseMigration;
using Xunit;

namespace Tests.DatabaseMigration
{
    public class DataMigrateFormTests
    {
        private const string Connection = "Data Source=127.0.0.1,1433;Initial Catalog= master ;User ID = sa;Password = x;Connection Timeout = 5";

        [Fact]
        public void WizardOpensOnItsStartStepAndAsksTheServerForTheDatabase()
        {
            using (DataMigrateForm form = new DataMigrateForm(Connection))
            {
                form.Database = "Shop";
                form.Show();
                // DoEvents lets the shown form handle its pending messages before its controls are
                // inspected.
                Application.DoEvents();

                WizardBase.WizardControl wizard = form.Controls.OfType<WizardBase.WizardControl>().Single();
                Assert.Equal(0, wizard.CurrentStepIndex);
                Assert.Equal("Migrate", wizard.NextButtonText);
                Assert.Equal(4, wizard.WizardSteps.Count);
                form.Close();

                // Whether the database exists is the server's to say; without SQL Server this is as far as it goes.
                Assert.Throws<SqlException>(() => form.CheckToMigrateDatabase(Connection, "Shop"));
            }
        }

        [Fact]
        public void MigrationScriptThatFailsGivesItsError()
        {
            BLManual bl = new BLManual();
            bl.Connection = Connection;
            // MigrateDatabase runs the script on the server named by Connection, so with no server
            // the script never runs and the call surfaces the SqlException.
            Assert.Throws<SqlException>(() => bl.MigrateDatabase("ALTER TABLE dbo.Customer ADD Note nvarchar(50) NULL"));
        }
    }
}
