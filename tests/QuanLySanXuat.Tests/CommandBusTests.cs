/*
 * Exercises the command bus against the shared database. Each entity kind goes through validation,
 * create, update and a batch delete. Each validator must report its one required field under the
 * member name Name, with the resource text for Name. The generic repository's predicate queries,
 * raw SQL and predicate delete are checked too. Every bus call and every read runs in its own
 * lifetime scope through InScope, so results are read back from the database rather than from the
 * scope that wrote them.
 */
using System;
using System.Linq;
using System.Resources;
using Autofac;
using CommandProcessor.Command;
using CommandProcessor.Dispatcher;
using Data.Infrastructure;
using Data.Models;
using Domain.Commands;
using Domain.Handlers;
using Xunit;
using static QuanLySanXuat.Tests.TestSite;

namespace QuanLySanXuat.Tests
{
    public class CommandBusTests
    {
        /// <summary>
        /// A fixed timestamp, so the date saved and the date read back can be compared for
        /// equality.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2026, 12, 14, 8, 30, 0);

        /// <summary>
        /// Each call gets a fresh lifetime scope, so each submission resolves its own bus and
        /// whatever that bus depends on.
        /// </summary>
        private static T Bus<T>(Func<ICommandBus, T> call) => InScope(s => call(s.Resolve<ICommandBus>()));

        /// <summary>
        /// ToArray runs inside the scope, so the rows are already in memory when the scope is
        /// disposed.
        /// </summary>
        private static T[] Rows<T>() where T : class => InScope(s => s.Resolve<IRepository<T>>().GetAll().ToArray());

        /// <summary>
        /// Validates, creates, updates and deletes one kind of record through the bus, each call in
        /// a scope of its own, and reads the rows back through the kind's repository.
        /// </summary>
        private static void SaveUpdateDelete<TSave, TDelete, T>(TSave command, Action<TSave> change, Func<T, object> values)
            where TSave : T, ICommand where TDelete : T, ICommand, new() where T : class
        {
            // A complete command must pass validation with no results at all.
            Assert.Empty(Bus(bus => bus.Validate(command).ToList()));

            Assert.True(Bus(bus => bus.Submit(command)).Success);
            // The new row is taken as the one with the highest ID. Tests do not run in parallel,
            // so no other row can be created in between.
            var first = Rows<T>().OrderBy(Id).Last();
            // values projects both the command and the entity through the same lambda into one
            // anonymous type. That type's Equals compares each property, so every listed field
            // must round-trip unchanged.
            Assert.Equal(values(command), values(first));

            change(command);
            // Giving the command the created row's ID turns the same command into an update of
            // that row.
            SetId(command, Id(first));
            var count = Rows<T>().Length;
            Bus(bus => bus.Submit(command));
            // An update must not add a row: the count stays the same.
            Assert.Equal(count, Rows<T>().Length);
            Assert.Equal(values(command), values(Rows<T>().Single(x => Id(x) == Id(first))));

            // With ID 0 the next two submissions are creates, giving three rows from first onward.
            SetId(command, 0);
            Bus(bus => bus.Submit(command));
            Bus(bus => bus.Submit(command));
            var ours = Rows<T>().Select(Id).Where(id => id >= Id(first)).OrderBy(id => id).ToArray();
            Assert.Equal(3, ours.Length);
            // Deletes target the two lowest of the three IDs: first and the one after it. Each is
            // built with TDelete's parameterless constructor and then SetId.
            var deletes = ours.Take(2).Select(id => { var d = new TDelete(); SetId(d, id); return d; });
            // Both deletes go to the bus in one SubmitRange call.
            Bus(bus => bus.SubmitRange(deletes.ToList()));
            // Only ours[2] may remain at or above first's ID. This shows both deletes took effect
            // and left the third row untouched.
            Assert.Equal(new[] { ours[2] }, Rows<T>().Select(Id).Where(id => id >= Id(first)));
        }

        [Fact]
        public void Category_is_saved_updated_and_deleted()
        {
            // Each test passes five things: the create command, the delete command, the entity
            // type, one field to change for the update, and the fields compared on read-back.
            SaveUpdateDelete<CreateOrUpdateCategoryCommand, DeleteCategoryCommand, Category>(
                new CreateOrUpdateCategoryCommand { Name = "Vải", Description = "cotton", Remark = "V" },
                c => c.Name = "Vải bông", c => new { c.Name, c.Description, c.Remark });
        }

        [Fact]
        public void ProductType_is_saved_updated_and_deleted()
        {
            SaveUpdateDelete<CreateOrUpdateProductTypeCommand, DeleteProductTypeCommand, ProductType>(
                new CreateOrUpdateProductTypeCommand { Name = "Finished", Description = "d", Remark = "F", Status = 1 },
                c => c.Status = 2, c => new { c.Name, c.Description, c.Remark, c.Status });
        }

        [Fact]
        public void Contact_is_saved_updated_and_deleted()
        {
            SaveUpdateDelete<CreateOrUpdateContactCommand, DeleteContactCommand, Contact>(
                new CreateOrUpdateContactCommand { ContactName = "An", Code = "C1", Type = 1, Email = "an@x.vn", PostCity = "Huế", Tel_Num = "1", Fax_Num = "2", Website = "w" },
                c => c.PostCity = "Hà Nội", c => new { c.ContactName, c.Code, c.Type, c.Email, c.PostCity, c.Tel_Num, c.Fax_Num, c.Website });
        }

        [Fact]
        public void Currency_is_saved_updated_and_deleted()
        {
            SaveUpdateDelete<CreateOrUpdateCurrencyCommand, DeleteCurrencyCommand, Currency>(
                new CreateOrUpdateCurrencyCommand { Code = "VND", Name = "Đồng", Symbol = "₫", ForeignExchange = 1.5, HomeExchange = 1, IsDefault = true, Status = 1, Descripttion = "d" },
                c => c.ForeignExchange = 2.25, c => new { c.Code, c.Name, c.Symbol, c.ForeignExchange, c.HomeExchange, c.IsDefault, c.Status, c.Descripttion });
        }

        [Fact]
        public void Company_is_saved_updated_and_deleted()
        {
            SaveUpdateDelete<CreateOrUpdateCompanyCommand, DeleteCompanyCommand, Company>(
                new CreateOrUpdateCompanyCommand { DisplayName = "Công ty A", TradingName = "A", Business = "May", PostAttention = "B", PostAddress = "Q1", ParentID = 3, Email = "a@x.vn" },
                c => c.TradingName = "A2", c => new { c.DisplayName, c.TradingName, c.Business, c.PostAttention, c.PostAddress, c.ParentID, c.Email });
        }

        [Fact]
        public void Good_is_saved_updated_and_deleted()
        {
            SaveUpdateDelete<CreateOrUpdateGoodCommand, DeleteGoodCommand, Good>(
                new CreateOrUpdateGoodCommand { Code = "G1", Name = "Áo", ProductTypeID = 1, UOMID = 1, CategoryID = 1, InputPrice = 10, OutputPrice = 12.5, Active = true },
                c => c.OutputPrice = 13, c => new { c.Code, c.Name, c.ProductTypeID, c.UOMID, c.CategoryID, c.InputPrice, c.OutputPrice, c.Active });
        }

        [Fact]
        public void Purchase_is_saved_updated_and_deleted()
        {
            SaveUpdateDelete<CreateOrUpdatePurchaseCommand, DeletePurchaseCommand, Purchase>(
                new CreateOrUpdatePurchaseCommand { Company = new Company(), Code = "P1", CompanyID = 1, ContactID = 1, CreatedUserID = 1, ApprovalUserID = 2, CreatedDate = Day, TotalMoney = 100, UseVAT = true },
                c => c.TotalMoney = 90, c => new { c.Code, c.CompanyID, c.ContactID, c.CreatedUserID, c.ApprovalUserID, c.CreatedDate, c.TotalMoney, c.UseVAT });
        }

        [Fact]
        public void PurchaseDetail_is_saved_updated_and_deleted()
        {
            SaveUpdateDelete<CreateOrUpdatePurchaseDetailCommand, DeletePurchaseDetailCommand, PurchaseDetail>(
                new CreateOrUpdatePurchaseDetailCommand { Description = "line", GoodID = 1, UOMID = 1, PurchaseID = 1, Quantity = 3, Price = 2.5, TotalMoney = 7.5 },
                c => c.Quantity = 4, c => new { c.Description, c.GoodID, c.UOMID, c.PurchaseID, c.Quantity, c.Price, c.TotalMoney });
        }

        [Fact]
        public void Stock_is_saved_updated_and_deleted()
        {
            SaveUpdateDelete<CreateOrUpdateStockCommand, DeleteStockCommand, Stock>(
                new CreateOrUpdateStockCommand { Name = "Kho 1", Code = "K1", Address = "Q7", MaxQuatity = 500, CurrentCompanyID = 1 },
                c => c.MaxQuatity = 600, c => new { c.Name, c.Code, c.Address, c.MaxQuatity, c.CurrentCompanyID });
        }

        [Fact]
        public void UOM_is_saved_updated_and_deleted()
        {
            SaveUpdateDelete<CreateOrUpdateUOMCommand, DeleteUOMCommand, UOM>(
                new CreateOrUpdateUOMCommand { Name = "Kilogram", Code = "kg", Quantity = 1, Ratio = 1000, RoundPrecision = 0.01, Active = true, Type = 1 },
                c => c.Ratio = 1, c => new { c.Name, c.Code, c.Quantity, c.Ratio, c.RoundPrecision, c.Active, c.Type });
        }

        [Fact]
        public void User_is_saved_updated_and_deleted()
        {
            SaveUpdateDelete<CreateOrUpdateUserCommand, DeleteUserCommand, User>(
                new CreateOrUpdateUserCommand { UserName = "an", FullName = "Nguyễn An", Password = "p", Email = "an@x.vn", GroupID = 1, Active = true, CreatedDate = Day },
                c => c.FullName = "Trần An", c => new { c.UserName, c.FullName, c.Password, c.Email, c.GroupID, c.Active, c.CreatedDate });
        }

        [Fact]
        public void ActualGoodInStock_is_saved_updated_and_deleted()
        {
            SaveUpdateDelete<CreateOrUpdateActualGoodInStockCommand, DeleteActualGoodInStockCommand, ActualGoodInStock>(
                new CreateOrUpdateActualGoodInStockCommand { Company = new Company(), CompanyID = 1, GoodID = 1, StockID = 1, UOMID = 1, DateIn = Day, InputQuantity = 5, RemainQuantity = 5, OutputQuantity = 0, InputPrice = 2 },
                c => c.RemainQuantity = 3, c => new { c.CompanyID, c.GoodID, c.StockID, c.UOMID, c.DateIn, c.InputQuantity, c.RemainQuantity, c.OutputQuantity, c.InputPrice });
        }

        private static void Rejected<TCommand>(TCommand command) where TCommand : ICommand
        {
            // GetString looks up the Name entry for the current UI culture, in the assembly that
            // holds CanAddCategory.
            var message = new ResourceManager("Domain.Properties.Resources", typeof(CanAddCategory).Assembly).GetString("Name");
            // Assert.Single fails if the validator reports nothing or more than one problem.
            var result = Assert.Single(Bus(bus => bus.Validate(command).ToList()));
            Assert.Equal("Name", result.MemberName);
            // If the resource were missing, GetString would give null, and a null Message would
            // then compare equal to it.
            Assert.False(string.IsNullOrEmpty(message));
            Assert.Equal(message, result.Message);
        }

        [Fact]
        public void Each_validator_rejects_a_command_without_its_field_under_Name()
        {
            // Each command fills some fields but leaves out the one its validator requires. The
            // validator must report that field under the member name Name.
            Rejected(new CreateOrUpdateCategoryCommand { Description = "d" });
            Rejected(new CreateOrUpdateProductTypeCommand { Description = "d" });
            Rejected(new CreateOrUpdateContactCommand { Code = "C" });
            Rejected(new CreateOrUpdateCurrencyCommand { Code = "VND" });
            Rejected(new CreateOrUpdateCompanyCommand { TradingName = "A", Business = "May" });
            Rejected(new CreateOrUpdateGoodCommand { Code = "G" });
            Rejected(new CreateOrUpdatePurchaseCommand { Code = "P", CompanyID = 1 });
            Rejected(new CreateOrUpdatePurchaseDetailCommand { GoodID = 1 });
            Rejected(new CreateOrUpdateStockCommand { Code = "K" });
            Rejected(new CreateOrUpdateUOMCommand { Code = "kg" });
            Rejected(new CreateOrUpdateUserCommand { FullName = "An" });
            Rejected(new CreateOrUpdateActualGoodInStockCommand { CompanyID = 1 });
        }

        [Fact]
        public void Repository_queries_and_deletes_keep_their_rules()
        {
            // A random eight-character suffix keeps this test's names apart from rows other tests
            // left in the shared database.
            var tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            InScope(s =>
            {
                var categories = s.Resolve<IRepository<Category>>();
                categories.AddRange(new[] { "a", "b", "c" }.Select(n => new Category { Name = n + tag, Remark = tag }));
                // The fourth row carries the tag in its name but not in Remark, so it must survive
                // the delete by Remark.
                categories.Add(new Category { Name = "other" + tag, Remark = "other" });
                // Commit writes the four adds, and the second scope reads them back from the
                // database.
                s.Resolve<IUnitOfWork>().Commit();
                return 0;
            });
            InScope(s =>
            {
                var categories = s.Resolve<IRepository<Category>>();
                Assert.Equal(new[] { "a", "b", "c" }.Select(n => n + tag), categories.GetMany(x => x.Remark == tag).Select(x => x.Name).OrderBy(n => n));
                Assert.Equal("b" + tag, categories.Get(x => x.Name == "b" + tag).Name);
                // Plain SQL with positional parameters: @p0 is bound to tag and @p1 to "a" plus
                // tag, so only the b and c rows match.
                var sql = categories.ExecWithStoreProcedure("SELECT * FROM Categories WHERE Remark = @p0 AND Name <> @p1", tag, "a" + tag);
                Assert.Equal(new[] { "b", "c" }.Select(n => n + tag), sql.Select(x => x.Name).OrderBy(n => n));
                // The predicate delete covers all three rows whose Remark is the tag, and Commit
                // writes it.
                categories.Delete(x => x.Remark == tag);
                s.Resolve<IUnitOfWork>().Commit();
                return 0;
            });
            // Among rows whose name ends in the tag, only the one with the other Remark is left.
            Assert.Equal(new[] { "other" + tag }, Rows<Category>().Where(x => x.Name.EndsWith(tag)).Select(x => x.Name));
        }
    }
}
