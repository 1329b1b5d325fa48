/*
 * Manages contact records over MVC. Index renders page 1 of all contacts as a full view, and Save,
 * RemoveItems, Search and Page return the _ContactList partial with a refreshed list. Changes are
 * validated and then sent as commands on the command bus, while reads come from the contact
 * repository. Lists are paged ten per page.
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
    public class ContactController : Controller
    {

        private readonly ICommandBus commandBus;
        private readonly IContactRepository contactRepository;
        
        public ContactController(ICommandBus commandBus, IContactRepository contactRepository)
        {
            ModelState.Clear();
            this.commandBus = commandBus;
            this.contactRepository = contactRepository;
        }

        [HttpGet]
        public ActionResult Index()
        {
            var contactList = contactRepository.GetAll();
            return View(contactList.ToPagedList(1, 10));
        }
[HttpGet]
        public ActionResult Create()
        {
            ModelState.Clear();

            return View();
        }

        [HttpPost]
        public ActionResult Save(int ID,string Code,string ContactName,string Description,string Email,string Fax_Num,string PostAddress,string PostAttention,string PostCity,string PostCountry,string Tel_Num,int Type,string Website)
        {
        // All thirteen posted fields are copied one-to-one into the form model. ID and Type are
        // non-nullable ints, so the request must supply both or MVC cannot bind the action's
        // parameters.
        ContactFormModels frm = new ContactFormModels() {ID=ID,Code=Code,ContactName=ContactName,Description=Description,Email=Email,Fax_Num=Fax_Num,PostAddress=PostAddress,PostAttention=PostAttention,PostCity=PostCity,PostCountry=PostCountry,Tel_Num=Tel_Num,Type=Type,Website=Website };
            // AutoMapper needs a configured map from ContactFormModels to
            // CreateOrUpdateContactCommand, or this call throws before validation runs.
            var command = Mapper.Map<ContactFormModels, CreateOrUpdateContactCommand>(frm);
            var results = commandBus.Validate(command);
            ModelState.AddModelErrors(results);
            // The command is submitted only when Validate reported no errors. Invalid input stores
            // nothing and still gets the current list back, with its errors left in ModelState.
            if (ModelState.IsValid)
            {
                var res = commandBus.Submit(command);
            }
            var contactList = contactRepository.GetAll();
            return PartialView("_ContactList", contactList.ToPagedList(1, 10));
        }
        [HttpGet]
        public JsonResult Get(int ID)
        {
            var model = contactRepository.GetById(ID);
            // AllowGet lets this JSON answer a GET request, which MVC blocks by default.
            return Json(model, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult RemoveItems(string[] ProID)
        {
            var commands = new List<DeleteContactCommand>();
            // Ids are all converted before SubmitRange, so a non-numeric id throws and no contact
            // is deleted; a null id converts to 0.
            foreach (var str in ProID)
            {

                var command = new DeleteContactCommand { ID = Convert.ToInt32(str) };
                commands.Add(command);
            }
            var res = commandBus.SubmitRange(commands);
            var sList = contactRepository.GetAll();
            return PartialView("_ContactList", sList.ToPagedList(1, 10));

        }

        [HttpGet]
        public ActionResult Search(string Name)
        {
            // A null or empty term returns all contacts; otherwise a contact matches if
            // ContactName, Description or Code contains the term.
            var contactList = string.IsNullOrEmpty(Name) ? contactRepository.GetAll()
                : contactRepository.GetMany(x => x.ContactName.Contains(Name)
            || x.Description.Contains(Name) || x.Code.Contains(Name));
            return PartialView("_ContactList", contactList.ToPagedList(1, 10));
        }
        [HttpGet]
        [ValidateInput(false)]
        public ActionResult Page(int PageID)
        {
            var contactList = contactRepository.GetAll();
            // Pages count from 1, ten rows each: PageID 2 shows rows 11 to 20.
            return PartialView("_ContactList", contactList.ToPagedList(PageID, 10));
        }
    }
}
