/*
 * Maintains currencies over MVC. Index renders page 1 of the full list, and the other actions
 * return the _CurrencyList partial. Saving has two entry points: Save2 takes each field as a
 * separate parameter, and Save lets the model binder fill CurrencyFormModels. Both map the form to
 * a create-or-update command, validate it on the command bus and submit it only when valid.
 * Deletes are sent as a batch of commands, and reads come from the currency repository, paged ten
 * rows at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using AutoMapper;
using Core.Extensions;
using Data.Models;
using Domain.Commands;

using Data.Infrastructure;
using Data.Repositories;
using CommandProcessor.Dispatcher;
using PagedList;

using QuanLySanXuat.Models;
using System.Linq.Expressions;
namespace QuanLySanXuat.Controllers { 
    public class CurrencyController : Controller
    {

        private readonly ICommandBus commandBus;
        private readonly ICurrencyRepository CurrencyRepository;
        
        public CurrencyController(ICommandBus commandBus, ICurrencyRepository CurrencyRepository)
        {
            ModelState.Clear();
            this.commandBus = commandBus;
            this.CurrencyRepository = CurrencyRepository;
        }

        [HttpGet]
        public ActionResult Index()
        {
            var currencyList = CurrencyRepository.GetAll();
            return View(currencyList.ToPagedList(1, 10));
        }
[HttpGet]
        public ActionResult Create()
        {
            ModelState.Clear();

            return View();
        }

        /// <summary>
        /// Save2 builds the form model from separate parameters. ForeignExchange, HomeExchange,
        /// IsDefault, Status and ID are value types, so each must be posted or the action cannot be
        /// bound.
        /// </summary>
        [HttpPost]
        public ActionResult Save2(int ID,string Code,string Descripttion,double ForeignExchange,double HomeExchange,bool IsDefault,string Name,int Status,string Symbol)
        {
        CurrencyFormModels frm = new CurrencyFormModels() {ID=ID,Code=Code,Descripttion=Descripttion,ForeignExchange=ForeignExchange,HomeExchange=HomeExchange,IsDefault=IsDefault,Name=Name,Status=Status,Symbol=Symbol };
            var command = Mapper.Map<CurrencyFormModels, CreateOrUpdateCurrencyCommand>(frm);
            var results = commandBus.Validate(command);
            // Validation errors are copied into ModelState, and that state decides below whether
            // the command is submitted.
            ModelState.AddModelErrors(results);
            if (ModelState.IsValid)
            {
                var res = commandBus.Submit(command);
            }
            var sList = CurrencyRepository.GetAll();
            return PartialView("_CurrencyList", sList.ToPagedList(1, 10));
        }
        
        /// <summary>
        /// The MVC model binder fills CurrencyFormModels from posted fields by property name, and
        /// the mapping, validation and submit steps then match Save2.
        /// </summary>
        [HttpPost]
        public ActionResult Save(CurrencyFormModels frm)
        {
           var command = Mapper.Map<CurrencyFormModels, CreateOrUpdateCurrencyCommand>(frm);
            var results = commandBus.Validate(command);
            ModelState.AddModelErrors(results);
            // An invalid form stores nothing but still returns the refreshed list, with its errors
            // kept in ModelState.
            if (ModelState.IsValid)
            {
                var res = commandBus.Submit(command);
            }
            var sList = CurrencyRepository.GetAll();
            return PartialView("_CurrencyList", sList.ToPagedList(1, 10));
        }
        [HttpGet]
        public JsonResult Get(int ID)
        {
            var model = CurrencyRepository.GetById(ID);
            // AllowGet permits returning this JSON to a GET request, which MVC otherwise rejects.
            return Json(model, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult RemoveItems(string[] ProID)
        {
            var commands = new List<DeleteCurrencyCommand>();
            // Conversion finishes for every id before SubmitRange, so a non-numeric id throws and
            // nothing is deleted; a null id converts to 0.
            foreach (var str in ProID)
            {

                var command = new DeleteCurrencyCommand { ID = Convert.ToInt32(str) };
                commands.Add(command);
            }
            var res = commandBus.SubmitRange(commands);
            var sList = CurrencyRepository.GetAll();
            return PartialView("_CurrencyList", sList.ToPagedList(1, 10));

        }

        [HttpGet]
        public ActionResult Search(string Name)
        {
            // A null or empty term returns all currencies; otherwise a currency matches if Name,
            // Descripttion, Code or Symbol contains the term.
            var currencyList = string.IsNullOrEmpty(Name) ? CurrencyRepository.GetAll()
                : CurrencyRepository.GetMany(x => x.Name.Contains(Name)
            || x.Descripttion.Contains(Name) || x.Code.Contains(Name) || x.Symbol.Contains(Name));
            return PartialView("_CurrencyList", currencyList.ToPagedList(1, 10));
        }
        [HttpGet]
        [ValidateInput(false)]
        public ActionResult Page(int PageID)
        {
            var currencyList = CurrencyRepository.GetAll();
            // PageID counts from 1 with ten rows per page, so PageID 4 shows rows 31 to 40.
            return PartialView("_CurrencyList", currencyList.ToPagedList(PageID, 10));
        }
    }
}
