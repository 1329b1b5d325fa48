/*
 * Drives each screen's controller through Request, one web request per action, and checks what the
 * returned views and JSON hold. Screen runs the shared script for one entity kind. It first
 * removes every existing row so counts start from zero. It then saves, updates, refuses an empty
 * name, fetches a row as JSON, searches, pages and removes. Before Get, the refer callback stores
 * another record pointing at the row, so the JSON answer is checked while the row is referred to.
 * The Home test compares three fixed ViewBag messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Web.Script.Serialization;
using Autofac;
using CommandProcessor.Dispatcher;
using Data.Infrastructure;
using Data.Models;
using Domain.Commands;
using QuanLySanXuat.Controllers;
using QuanLySanXuat.Models;
using Xunit;
using static QuanLySanXuat.Tests.TestSite;

namespace QuanLySanXuat.Tests
{
    public class ControllerTests
    {
        private static List<T> Rows<T>(object result) => ((IEnumerable<T>)((ViewResultBase)result).Model).ToList();

        /// <summary>
        /// Runs one screen's jobs, each action in a web request of its own: save twice, update in
        /// place, refuse an empty name, answer a referred-to row as JSON, search, page and remove.
        /// save(controller, id, name) posts Save; refer(id) stores a record that points at row id.
        /// </summary>
        private static void Screen<TController, T>(Func<TController, int, string, object> save, Func<T, string> name, Action<int> refer = null)
            where TController : Controller where T : class
        {
            // Call goes through dynamic, so RemoveItems, Create, Get, Search, Index and Page are
            // bound by name at run time on each controller type.
            object Call(Func<dynamic, object> action) => Request<TController>(c => action(c));
            var old = InScope(s => s.Resolve<IRepository<T>>().GetAll().Select(x => Id(x).ToString()).ToArray());
            // Rows left by earlier tests in the shared database would break the exact counts
            // below.
            if (old.Length > 0) Call(c => c.RemoveItems(old));

            Assert.IsType<ViewResult>(Call(c => c.Create()));
            Request<TController>(c => save(c, 0, "Alpha"));
            // Save answers with the list view, so the second save's model shows both new rows,
            // Alpha before Beta.
            var rows = Rows<T>(Request<TController>(c => save(c, 0, "Beta")));
            Assert.Equal(new[] { "Alpha", "Beta" }, rows.Select(name));
            int alpha = Id(rows[0]), beta = Id(rows[1]);

            rows = Rows<T>(Request<TController>(c => save(c, alpha, "Alpha 2")));
            Assert.Equal(new[] { alpha, beta }, rows.Select(Id));
            Assert.Equal(new[] { "Alpha 2", "Beta" }, rows.Select(name));
            // Saving with an empty name adds nothing: the list stays as it was.
            Assert.Equal(new[] { "Alpha 2", "Beta" }, Rows<T>(Request<TController>(c => save(c, 0, ""))).Select(name));

            refer?.Invoke(alpha);
            var json = (JsonResult)Call(c => c.Get(alpha));
            Assert.Equal("Alpha 2", name((T)json.Data));
            Assert.Contains("Alpha 2", new JavaScriptSerializer().Serialize(json.Data));

            Assert.Equal(new[] { "Beta" }, Rows<T>(Call(c => c.Search("et"))).Select(name));
            Assert.Equal(2, Rows<T>(Call(c => c.Search(""))).Count);

            // Nine more rows make eleven in all. Index shows a first page of ten, and Page(2)
            // holds only the eleventh row, Row 11.
            for (var i = 3; i <= 11; i++) Request<TController>(c => save(c, 0, "Row " + i));
            Assert.Equal(10, Rows<T>(Call(c => c.Index())).Count);
            Assert.Equal(new[] { "Row 11" }, Rows<T>(Call(c => c.Page(2))).Select(name));

            rows = Rows<T>(Call(c => c.RemoveItems(new[] { alpha.ToString(), beta.ToString() })));
            // Eleven rows less the two removed leaves nine.
            Assert.Equal(9, rows.Count);
            Assert.DoesNotContain(rows, x => Id(x) == alpha || Id(x) == beta);
        }

        private static void Good(Action<CreateOrUpdateGoodCommand> refer)
        {
            var good = new CreateOrUpdateGoodCommand { Code = "G", Name = "Good", ProductTypeID = 1, UOMID = 1 };
            refer(good);
            InScope(s => s.Resolve<ICommandBus>().Submit(good));
        }

        [Fact]
        public void Category_screen_does_its_jobs()
        {
            Screen<CategoryController, Category>((c, id, n) => c.Save(id, n, "mô tả", "K"), x => x.Name,
                id => Good(g => g.CategoryID = id));
        }

        [Fact]
        public void ProductType_screen_does_its_jobs()
        {
            Screen<ProductTypeController, ProductType>((c, id, n) => c.Save(id, n, "mô tả", "K", 1), x => x.Name,
                id => Good(g => g.ProductTypeID = id));
        }

        [Fact]
        public void Contact_screen_does_its_jobs()
        {
            Screen<ContactController, Contact>((c, id, n) => c.Save(id, "C", n, "d", "a@x.vn", "1", "Q1", "B", "Huế", "VN", "2", 1, "w"), x => x.ContactName,
                id => InScope(s => s.Resolve<ICommandBus>().Submit(new CreateOrUpdatePurchaseCommand { Code = "P", ContactID = id })));
            // The nine rows left by Screen were all saved with Code C, so a search on C finds
            // every one of them.
            Assert.Equal(9, Rows<Contact>(Request<ContactController>(c => c.Search("C"))).Count);
        }

        [Fact]
        public void Currency_screen_does_its_jobs_through_Save()
        {
            Screen<CurrencyController, Currency>((c, id, n) => c.Save(new CurrencyFormModels { ID = id, Code = "VND", Name = n, Descripttion = "d", ForeignExchange = 1.5, Symbol = "₫" }), x => x.Name);
            // The nine rows left by Screen all have Code VND and Symbol ₫, so searching on either
            // finds every one.
            Assert.Equal(9, Rows<Currency>(Request<CurrencyController>(c => c.Search("VND"))).Count);
            Assert.Equal(9, Rows<Currency>(Request<CurrencyController>(c => c.Search("₫"))).Count);
        }

        [Fact]
        public void Currency_screen_does_its_jobs_through_Save2()
        {
            // Runs the same script through the parameter-list Save2 instead of the form model.
            Screen<CurrencyController, Currency>((c, id, n) => c.Save2(id, "VND", "d", 1.5, 1, true, n, 1, "₫"), x => x.Name);
        }

        [Fact]
        public void Home_pages_show_their_messages()
        {
            Assert.Equal("Modify this template to jump-start your ASP.NET MVC application.", Request<HomeController>(c => ((ViewResult)c.Index()).ViewBag.Message));
            Assert.Equal("Your app description page.", Request<HomeController>(c => ((ViewResult)c.About()).ViewBag.Message));
            Assert.Equal("Your contact page.", Request<HomeController>(c => ((ViewResult)c.Contact()).ViewBag.Message));
        }
    }
}
