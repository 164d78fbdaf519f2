/*
 * Checks the translation core by its results: Transformation turns a parsed expression into a text
 * template with numbered placeholders and a Translation call that carries the values, Tools
 * decides add-on membership and which property names are translatable, and the object nodes choose
 * a background colour from their request and tag. Each test builds its own database with a table
 * ORDERS and a text field Amount, so no state passes from one test to the next.
 */
using System.Collections.Generic;
using braraVio.Interop.DbServer;
using braraVio.Translation.Core;
using Xunit;

namespace braraVio.Translation.Tests
{
    public class CoreTests
    {
        /// <summary>
        /// Gives every test a fresh database in which ORDERS-&gt;Amount parses as a field reference
        /// and not as plain text.
        /// </summary>
        private static Database CreateOrdersDatabase()
        {
            var database = new Database(@"C:\data\orders.odb");
            database.Tables.Create("ORDERS").Fields.Append("Amount", OrgDbFieldTypesEnum.orgDbText, 0);
            return database;
        }

        [Fact]
        public void TransformMakesTextTemplateAndTranslationCall()
        {
            var database = CreateOrdersDatabase();
            var request = database.Parser.CreateRequest("\"Total: \" & ORDERS->Amount");

            // Transform returns the template and hands the rewritten request back through the out
            // parameter; the last argument decides, as the re-keying test shows, whether an
            // existing Translation call is left alone or cloned.
            string text = new Transformation(database).Transform(request, "ORD_1", out ParserRequest transformed, false);

            // Worked example: the literal "Total: " stays as text, the one field reference becomes
            // %1, and that reference moves into the call after the identifier "ORD_1".
            Assert.Equal("Total: %1", text);
            Assert.Equal("Translation(\"ORD_1\", ORDERS->Amount)", transformed.Expression);
            // A space-prefixed name near the start and an unprefixed name at the end are replaced whole.
            Assert.Equal("A %1", new Transformation(database).Transform(database.Parser.CreateRequest("\"A\" & ORDERS->Amount"), "ORD_3", out transformed, false));
            // Here no spaces surround the &, so the & is kept in the template as "Sum:&%1", while
            // "A" & ORDERS->Amount above gives "A %1".
            Assert.Equal("Sum:&%1", new Transformation(database).Transform(database.Parser.CreateRequest("\"Sum:\"&ORDERS->Amount"), "ORD_4", out transformed, false));
        }

        [Fact]
        public void TransformNumbersFunctionsAndVariablesInSourceOrder()
        {
            var database = CreateOrdersDatabase();
            // Declaring Total as a custom function and pvName as a persistent variable makes the
            // parser treat both as values to number.
            database.Parser.CustomFunctions.Create("Function Total(Year)\nEnd Function");
            database.Parser.PersistVars.Create("pvName", null, database.Tables["ORDERS"], null);
            var request = database.Parser.CreateRequest("\"Dear \" & pvName & \", total \" & Total(1)");

            string text = new Transformation(database).Transform(request, "ORD_2", out ParserRequest transformed, false);

            // Placeholders follow source order, so pvName is %1 and Total(1) is %2; in the call
            // the values are joined with & ";;" &.
            Assert.Equal("Dear %1 , total %2", text);
            Assert.Equal("Translation(\"ORD_2\", pvName & \";;\" & Total(1))", transformed.Expression);
        }

        [Fact]
        public void TransformLeavesOrReKeysAnExistingTranslationCall()
        {
            var database = CreateOrdersDatabase();
            // Declaring Translation as a custom function lets the expression below parse as a call
            // to it.
            database.Parser.CustomFunctions.Create("Function Translation(Identifier, Values)\nEnd Function");
            var request = database.Parser.CreateRequest("Translation(\"ORD_1\", ORDERS->Amount)");
            var transformation = new Transformation(database);

            // With the flag false, an expression that already is a Translation call gives null,
            // and the same request object comes back.
            Assert.Null(transformation.Transform(request, "ORD_9", out ParserRequest unchanged, false));
            Assert.Same(request, unchanged);
            // With the flag true, the template is empty and a new request carries the call under
            // the new identifier ORD_9, with its value argument unchanged.
            Assert.Equal("", transformation.Transform(request, "ORD_9", out ParserRequest cloned, true));
            Assert.Equal("Translation(\"ORD_9\", ORDERS->Amount)", cloned.Expression);
        }

        [Fact]
        public void TransformWithoutDatabaseOrRequestGivesNothing()
        {
            var request = CreateOrdersDatabase().Parser.CreateRequest("\"Save\"");

            // A null database gives null and passes the request through unchanged; a null request
            // gives null in both places.
            Assert.Null(new Transformation(null).Transform(request, "X", out ParserRequest same, false));
            Assert.Same(request, same);
            Assert.Null(new Transformation(CreateOrdersDatabase()).Transform(null, "X", out ParserRequest none, false));
            Assert.Null(none);
        }

        [Fact]
        public void BelongToAddOnFollowsPrefixes()
        {
            // "CRMX" begins with "CRM", so the list holds one add-on name that is a prefix of
            // another.
            var addOns = new List<string> { "CRM", "CRMX" };

            // A lower-case crm_ prefix still counts as CRM, but CRMX_Order does not belong to CRM
            // even though its first letters are CRM.
            Assert.True(Tools.BelongToAddOn("crm_Customer", "CRM", addOns, false, false));
            Assert.False(Tools.BelongToAddOn("CRMX_Order", "CRM", addOns, true, false));
            // A name with no prefix belongs to CRM only when the fourth argument is true.
            Assert.True(Tools.BelongToAddOn("Customer", "CRM", addOns, true, false));
            Assert.False(Tools.BelongToAddOn("Customer", "CRM", addOns, false, false));
            // With an empty add-on the result is set by the flags: a prefixed name is refused, and
            // an unprefixed name belongs only when the fifth argument is true.
            Assert.False(Tools.BelongToAddOn("CRM_Customer", "", addOns, true, true));
            Assert.True(Tools.BelongToAddOn("Customer", "", addOns, false, true));
            Assert.False(Tools.BelongToAddOn("Customer", "", addOns, false, false));
            Assert.True(Tools.BelongToAddOn(null, "CRM", addOns, true, false));
        }

        [Fact]
        public void IsPropertyTranslatableNeedsAPrefixAndAKnownName()
        {
            // CRM_Description passes and CRM_Version fails, so the part after the prefix is
            // checked as well; X_Name and null are refused.
            Assert.True(Tools.IsPropertyTranslatable("CRM_Description"));
            Assert.False(Tools.IsPropertyTranslatable("CRM_Version"));
            Assert.False(Tools.IsPropertyTranslatable("X_Name"));
            Assert.False(Tools.IsPropertyTranslatable(null));
        }

        [Fact]
        public void TranslatedObjectColoursFollowTheRequest()
        {
            var parser = CreateOrdersDatabase().Parser;
            // Prq1 starts as a plain literal, and that first request is the one later read back as
            // PrqOriginal1.
            var field = new Core.Field("Amount", "ORDERS.Amount", parser.CreateRequest("\"Save\""), null);
            ParserRequest first = field.Prq1;
            // A plain literal is coloured Translate, a literal mixed with a field reference
            // TranslateMaybe, and an existing Translation call or an empty literal Done.
            Assert.Equal(ObjColor.Translate, field.BackgroundColor1);

            field.Prq1 = parser.CreateRequest("\"Save \" & ORDERS->Amount");
            Assert.Equal(ObjColor.TranslateMaybe, field.BackgroundColor1);
            field.Prq1 = parser.CreateRequest("Translation(\"A\", \"\")");
            Assert.Equal(ObjColor.Done, field.BackgroundColor1);
            field.Prq1 = parser.CreateRequest("\"\"");
            Assert.Equal(ObjColor.Done, field.BackgroundColor1);
            Assert.Same(first, field.PrqOriginal1);

            // The tag also sets the colour: an empty tag gives Translate and an identifier gives
            // Done, while TagOriginal stays "".
            field.Tag = "";
            Assert.Equal(ObjColor.Translate, field.BackgroundColor1);
            field.Tag = "ORD_1";
            Assert.Equal(ObjColor.Done, field.BackgroundColor1);
            Assert.Equal("", field.TagOriginal);
        }

        [Fact]
        public void TypedObjectBuildsItsRequestFromTheTitle()
        {
            var table = CreateOrdersDatabase().Tables["ORDERS"];

            // The title "Orders" and the text "Order" become the string-literal requests Prq1 and
            // Prq2, so a new table node starts as Translate.
            var node = new Core.Table("ORDERS", "ORDERS", "Orders", null, "Order", null, table);

            Assert.Equal("\"Orders\"", node.Prq1.Expression);
            Assert.Equal("\"Order\"", node.Prq2.Expression);
            Assert.Equal(ObjColor.Translate, node.BackgroundColor1);
        }
    }
}
