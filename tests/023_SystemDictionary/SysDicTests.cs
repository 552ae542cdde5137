using Xunit;

namespace Tests.SystemDictionary
{
    public class SysDicTests
    {
        // What DictionaryJobs.Build reads from a database made of the shipped schema and
        // DictionaryData.sql, with Processes/ beside the program: all 16 stages on the
        // progress window, entities with fields, variants, instances and links, the form's views
        // with fields, commands (parameters from the workflow), permissions and view links, the
        // workflow commands of all process files, the menu, the report, language and database.
        const string Expected = @"progress Building Reports 16/16
entity Customer c-guid main=Name variants=VIP[0](Gold[1]())
  field Name:String:50 variant= rel=// default= Full name
  field Active:bit:1 variant= rel=// default=1 
  field Discount:BigInteger:8 variant=Gold rel=// default= 
  row 1|Ann|True|10
  row 2|Bob|False|
  link CustomerOrders Customer->Order Association OneToMany Forward map ID->CustomerID@Destination point CustomerID
  in 0 views 1
entity Order o-guid main=Number variants=
  field Number:String:20 variant= rel=// default= 
  field CustomerID:BigInteger:8 variant= rel=Customer/LookUp/VIP default= 
  in 1 views 1
form OrderForm 'Orders'
  view OrderView Data entity=Order
    field Number 'Order no.' String Editable default= related=
    field CustomerID 'Customer' BigInteger Editable default= related=CustomerView
    command SaveOrder Save 'Save order' @OrderID:bigint:ID @Number:nvarchar(20):Number
    permission AddOrder as Add action 1 'Not allowed' records 1 fields 0
    permission SaveOrder as Save order action 2 '' records 0 fields 1
    link from CustomerView 'Customer'
  view CustomerView Data entity=Customer
    field Name 'Name' String Editable default=new related=
    link to OrderView 'Orders of customer'
form SalesForm 'Sales'
  view SalesView Report entity=
invokes NotifyCustomer:Customer:WorkFlow SendMail:Customer:WorkFlow
menu Sales Folder > Orders OrderForm 2
report Sales 'Sales report' SalesByCustomer tabular=True chart=True histogram=False
  column Total Right 80 2 True False
  column Name Left 120 1 True True
  filter Customer.Name @Name
  chart Name Bar True y=Total
language English 0
database localhost Shop True";

        [Fact]
        public void BuilderReadsTheWholeDictionaryAndDrivesTheProgressWindow()
        {
            string dic;
            int rc = AppHost.Run("023_SystemDictionary", "Tests.SystemDictionary.DictionaryJobs", "Build", out dic);
            Assert.Equal(Expected, dic);
            Assert.Equal(0, rc);
        }

        [Fact]
        public void EntityWithTwoLinksReadsBoth()
        {
            string dic;
            int rc = AppHost.Run("023_SystemDictionary", "Tests.SystemDictionary.DictionaryJobs", "BuildWithTwoLinks", out dic);
            Assert.Equal("Customer out CustomerOrders CustomerInvoices in\nOrder out in CustomerOrders CustomerInvoices", dic);
            Assert.Equal(0, rc);
        }
    }
}
